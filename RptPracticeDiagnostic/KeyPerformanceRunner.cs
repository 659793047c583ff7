/*
 * Builds the key performance report from filtered practice data and delivers it either as a direct
 * print or, through the preview path, as a saved history archive, an optional email and an
 * interactive preview. PreviewKeyPerformanceReport fills the formatters first, then runs the
 * history save, email and preview stages in that order. Between stages it closes, disposes and
 * recreates the three report objects. Output has up to three parts: a cover page, the main report
 * and a provider detail report. Every stage decides which parts exist with the same two tests, the
 * cover-page flag captured at construction and PrintDetailsReport. The preview keeps its parts in
 * m_crReportArray, which the rebuild handler replaces when the dialog asks to rebuild for a
 * printer name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using Dtx.Common;
using Dtx.crPrint;
using Dtx.Shared.Legacy;
using Dtx.Shared.Nondb;
using PracticeAdvisorUtils;

namespace RptPracticeDiagnostic
{
   internal class KeyPerformanceRunner
   {
      /// <summary>
      /// Reassigned by every stage that builds a dialog, so it refers to whichever dialog was built
      /// last; the rebuild handler does nothing while it is null.
      /// </summary>
      private PrintPreviewDlg m_printDlg;
      private KpiCoverpage m_kpiCoverpageReport;
      /// <summary>
      /// Supplies the cover page, main report and recommendations data sets, while
      /// m_KeyPrefFormatter supplies the provider detail data set and, through its m_databaseData,
      /// every filter option read in this class.
      /// </summary>
      private KeyPerformanceFormatter m_formatter;
      private KeyPrefFormatData m_KeyPrefFormatter;
      private KeyPerformance m_KeyPerformanceReport;
      private KeyPrefDetail m_KeyPrefDetailReport;
      /// <summary>
      /// Copied once in the constructor, so later changes to the filter option do not change which
      /// parts this runner builds; the document-center upload reads the option directly instead.
      /// </summary>
      private bool m_includeCoverPage;
      /// <summary>
      /// Report parts in output order (cover, main, detail) for the preview dialog, sized from the
      /// part count and set back to null once the preview ends.
      /// </summary>
      private Dtx.crPrint.crReport[] m_crReportArray;

      /// <summary>
      /// Both formatters receive the same providers and database data; only the cover-page flag is
      /// copied out of it.
      /// </summary>
      public KeyPerformanceRunner(AllProviders allProviders, DatabaseData databaseData)
      {
         m_formatter = new KeyPerformanceFormatter(allProviders, databaseData);
         m_KeyPrefFormatter = new KeyPrefFormatData(allProviders, databaseData);
         m_printDlg = null;
         m_kpiCoverpageReport = null;
         m_crReportArray = null;
         m_includeCoverPage = databaseData.m_filterOptions.IncludeCoverPage;
      }

      public void PrintKeyPerformanceReport()
      {
         m_KeyPerformanceReport = new KeyPerformance();
         m_KeyPrefDetailReport = new KeyPrefDetail();
         // GatherData runs before FormatData, and Data_Set and RecommendationsDataSet are read
         // only after both calls.
         m_formatter.GatherData();
         m_formatter.FormatData();
         m_printDlg = CR_Runner.GetPrintPreviewDlg(m_formatter.Data_Set, m_KeyPerformanceReport);
         // Only the main report is printed here. There is no cover page or detail; the footnotes
         // subreport is bound as in the preview.
         if (m_KeyPrefFormatter.m_databaseData.m_filterOptions.IncludeFootnotes)
         {
            // The subreport is looked up by its name in the main report's subreport collection and
            // bound only when footnotes are on.
            m_KeyPerformanceReport.Subreports["Recommendations.rpt"].SetDataSource(m_formatter.RecommendationsDataSet);
         }
         m_printDlg.DefaultPrinter = EReportDefaultPrinter.REPORT;
         // print with copy count of 1, first page to 1, last page to -1 (print all pages)
         m_printDlg.PrintToPrinter(1, 1, -1);
      }

      public void PreviewKeyPerformanceReport()
      {
         // Starts at three parts; one is removed when no detail report is wanted and one when the
         // cover page is off, so the array holds one to three reports. Example: cover on and
         // details off gives 2.
         int arrayDimension = 3;
         m_kpiCoverpageReport = new KpiCoverpage();
         m_KeyPerformanceReport = new KeyPerformance();
         m_KeyPrefDetailReport = new KeyPrefDetail();

         m_formatter.GatherData();
         m_formatter.FormatData();
         // Detail data is formatted only when a detail report will be produced; PrintDetailsReport
         // gives the same answer in every later stage as long as the filter options stay
         // unchanged.
         if (PrintDetailsReport())
         {
            m_KeyPrefFormatter.FormatData();
         }
         else
         {
            --arrayDimension;
         }
         // Save Advisor History Report
         SaveAdvisorHistoryReport();

         // close down the reports
         m_kpiCoverpageReport.Close();
         m_kpiCoverpageReport.Dispose();
         m_KeyPerformanceReport.Close();
         m_KeyPerformanceReport.Dispose();
         m_KeyPrefDetailReport.Close();
         m_KeyPrefDetailReport.Dispose();

         // Fresh instances for the email stage, which binds them to new dialogs and exports them
         // to PDF.
         m_kpiCoverpageReport = new KpiCoverpage();
         m_KeyPerformanceReport = new KeyPerformance();
         m_KeyPrefDetailReport = new KeyPrefDetail();

         // send the email documents now
         EmailDocument();

         // After the email stage the dialog helper is reset and the reports are replaced again, so
         // the preview binds data to new instances rather than to ones the exports already used.
         CR_Runner.ResetDialog();
         m_kpiCoverpageReport.Close();
         m_kpiCoverpageReport.Dispose();
         m_KeyPerformanceReport.Close();
         m_KeyPerformanceReport.Dispose();
         m_KeyPrefDetailReport.Close();
         m_KeyPrefDetailReport.Dispose();
         m_kpiCoverpageReport = new KpiCoverpage();
         m_KeyPerformanceReport = new KeyPerformance();
         m_KeyPrefDetailReport = new KeyPrefDetail();
         if (!m_includeCoverPage)
         {
            --arrayDimension;
         }
         // One crReport wrapper is created per part before any is populated; the index i then
         // advances only past parts actually placed.
         m_crReportArray = new crReport[arrayDimension];
         int i = 0;
         for (i = 0; i < arrayDimension; i++)
         {
            m_crReportArray[i] = new crReport();
         }
         i = 0;
         if (m_includeCoverPage)
         {
            m_crReportArray[i].Populate(m_formatter.CoverpageDataset, m_kpiCoverpageReport, "Practice Advisor Coverpage");
            ++i;
         }
         // The main report always takes the slot after the optional cover: index 0 without a
         // cover, index 1 with one.
         m_crReportArray[i].Populate(m_formatter.Data_Set, m_KeyPerformanceReport, "Practice Advisor Report");
         if (m_KeyPrefFormatter.m_databaseData.m_filterOptions.IncludeFootnotes)
         {
            m_KeyPerformanceReport.Subreports["Recommendations.rpt"].SetDataSource(m_formatter.RecommendationsDataSet);
         }
         ++i;
         // Detail takes the last slot; with the cover off and details on, the array has two slots
         // and detail lands at index 1.
         if (PrintDetailsReport())
         {
            m_crReportArray[i].Populate(m_KeyPrefFormatter.m_DataSet, m_KeyPrefDetailReport, "Practice Advisor Report – Provider Detail");
            ++i;
         }
         m_printDlg = CR_Runner.GetPrintPreviewDlg(m_crReportArray);
         // The handler rebuilds m_crReportArray and the report objects whenever the dialog raises
         // OnRebuildReport with a printer name.
         m_printDlg.OnRebuildReport += (new RebuildReport(m_printDlg_OnRebuildReport));
         m_printDlg.NumCopies = m_KeyPrefFormatter.m_databaseData.m_filterOptions.NumberOfCopies;

         m_printDlg.PreviewReport();
         // Once PreviewReport returns, the reports in the current array, which may be rebuilt
         // instances by then, are closed and disposed; wrappers with no report are skipped.
         foreach (crReport cr in m_crReportArray)
         {
            if (cr.CrystalReport != null)
            {
               cr.CrystalReport.Close();
               cr.CrystalReport.Dispose();
            }
         }
         m_crReportArray = null;
         // Removing a new delegate for the same method and target detaches the handler added
         // above, because delegate equality compares target and method; without it the dialog
         // keeps a reference to this runner.
         m_printDlg.OnRebuildReport -= (new RebuildReport(m_printDlg_OnRebuildReport));
      }

      /// <summary>
      /// True when at least one detail option is set together with its section: dentist or
      /// hygienist schedule detail needs ScheduleManagement, new-patient analysis detail needs
      /// NewPatAnalysis, and dentist or hygienist production detail needs Production. Example:
      /// IncludeProdHygDetail on with Production off contributes nothing, so the result depends on
      /// the other pairs.
      /// </summary>
      private bool PrintDetailsReport()
      {
         bool retVal = false;
         if ((m_KeyPrefFormatter.m_databaseData.m_filterOptions.Include_SM_DentistDetail
            && m_KeyPrefFormatter.m_databaseData.m_filterOptions.ScheduleManagement)
            || (m_KeyPrefFormatter.m_databaseData.m_filterOptions.Include_SM_HygientistDetail
            && m_KeyPrefFormatter.m_databaseData.m_filterOptions.ScheduleManagement)
            || (m_KeyPrefFormatter.m_databaseData.m_filterOptions.IncludePatAnalysisDetail
            && m_KeyPrefFormatter.m_databaseData.m_filterOptions.NewPatAnalysis)
            || (m_KeyPrefFormatter.m_databaseData.m_filterOptions.IncludeProdDentDetail
            && m_KeyPrefFormatter.m_databaseData.m_filterOptions.Production)
            || (m_KeyPrefFormatter.m_databaseData.m_filterOptions.IncludeProdHygDetail
            && m_KeyPrefFormatter.m_databaseData.m_filterOptions.Production))
         {
            retVal = true;
         }
         return retVal;
      }

      /// <summary>
      /// Runs only when SendToEmail is set: exports the parts to PDF in a DocFiles folder under the
      /// database path, attaches the parts that exist, sends to EmailAddresses and then deletes the
      /// files. Any exception in these steps is shown in a message box instead of being thrown.
      /// </summary>
      private void EmailDocument()
      {
         if (m_KeyPrefFormatter.m_databaseData.m_filterOptions.SendToEmail)
         {
            try
            {
               // The stamp has day resolution, so runs on the same day produce the same file
               // names.
               string timeStr = GetTimeString();
               string attachmentDir = Dtx.BizRules.RegFuncs.GetPelneroDbPath() + @"DocFiles\";
               if (!Directory.Exists(attachmentDir))
               {
                  Directory.CreateDirectory(attachmentDir);
               }
               string coverPage = attachmentDir + "KPICoverPage" + timeStr + ".PDF";
               string performance = attachmentDir + "KPIKeyPerformance" + timeStr + ".PDF";
               // The detail name is built even when no detail report is exported; DeleteFile
               // checks for existence, so deleting an absent file is skipped.
               string detail = attachmentDir + "KPIDetail" + timeStr + ".PDF";
               CreatePDFDocuments(coverPage, performance, detail);
               Dtx.Shared.Nondb.EmailData emailData = new Dtx.Shared.Nondb.EmailData();
               // attachments
               if (m_includeCoverPage)
               {
                  emailData.AddAttachmentFileName(coverPage);
               }
               emailData.AddAttachmentFileName(performance);
               if (PrintDetailsReport())
               {
                  emailData.AddAttachmentFileName(detail);
               }
               emailData.AddRecipientToName(m_KeyPrefFormatter.m_databaseData.m_filterOptions.EmailAddresses);

               // send the email with attachments
               EmailSender.SendEmail(emailData, true);
               DeleteFile(coverPage);
               DeleteFile(performance);
               DeleteFile(detail);
            }
            catch (Exception ex)
            {
               MessageBox.Show(ex.Message, "Practice Advisor Report", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
         }
      }

      /// <summary>
      /// Six digits: the year minus 2000, then month, then day, each left-padded to two digits, so
      /// for example month 3 becomes 03. No time of day is included.
      /// </summary>
      private string GetTimeString()
      {
         string dateTimeString = "";
         System.DateTime now = System.DateTime.Now;
         if (now.Year - 2000 < 10)
         {
            dateTimeString += "0";
         }
         dateTimeString += (now.Year - 2000).ToString();
         if (now.Month < 10)
         {
            dateTimeString += "0";
         }
         dateTimeString += now.Month.ToString();
         if (now.Day < 10)
         {
            dateTimeString += "0";
         }
         dateTimeString += now.Day.ToString();
         return dateTimeString;
      }

      /// <summary>
      /// Deletion is skipped when the file does not exist, so callers can pass names of parts that
      /// were never exported.
      /// </summary>
      private void DeleteFile(string fileName)
      {
         if (File.Exists(fileName))
         {
            File.Delete(fileName);
         }
      }

      /// <summary>
      /// Exports each report part in the given format, rebuilding the dialog for every part because
      /// each dialog is bound to a single report and data set. The detail part follows
      /// PrintDetailsReport, as in the preview.
      /// </summary>
      private void CreateReportFiles(string coverPage, string performance, string detail, CrystalDecisions.Shared.ExportFormatType formatType)
      {
         if (m_includeCoverPage)
         {
            m_printDlg = CR_Runner.GetPrintPreviewDlg(m_formatter.CoverpageDataset, m_kpiCoverpageReport);
            m_printDlg.InternalReport = m_kpiCoverpageReport;
            m_printDlg.ExportDocumentToFile(coverPage, formatType);
         }
         // The main report is always exported, with the recommendations subreport bound first when
         // footnotes are on, matching the preview.
         m_printDlg = CR_Runner.GetPrintPreviewDlg(m_formatter.Data_Set, m_KeyPerformanceReport);
         if (m_KeyPrefFormatter.m_databaseData.m_filterOptions.IncludeFootnotes)
         {
            m_KeyPerformanceReport.Subreports["Recommendations.rpt"].SetDataSource(m_formatter.RecommendationsDataSet);
         }
         m_printDlg.InternalReport = m_KeyPerformanceReport;
         m_printDlg.ExportDocumentToFile(performance, formatType);
         if (PrintDetailsReport())
         {
               m_printDlg = CR_Runner.GetPrintPreviewDlg(m_KeyPrefFormatter.m_DataSet, m_KeyPrefDetailReport);
               m_printDlg.InternalReport = m_KeyPrefDetailReport;
               m_printDlg.ExportDocumentToFile(detail, formatType);
         }
      }

      /// <summary>
      /// Removes whichever of the three exported files exist; a missing file is not an error.
      /// </summary>
      private void DeleteReportFiles(string coverPage, string performance, string detail)
      {
         if (File.Exists(coverPage))
         {
            File.Delete(coverPage);
         }
         if (File.Exists(performance))
         {
            File.Delete(performance);
         }
         if (File.Exists(detail))
         {
            File.Delete(detail);
         }
      }

      /// <summary>
      /// Same export sequence as CreateReportFiles with the format fixed to PDF, used by the email
      /// and document-center paths.
      /// </summary>
      private void CreatePDFDocuments(string coverPage, string performance, string detail)
      {
         if (m_includeCoverPage)
         {
            m_printDlg = CR_Runner.GetPrintPreviewDlg(m_formatter.CoverpageDataset, m_kpiCoverpageReport);
            m_printDlg.InternalReport = m_kpiCoverpageReport;
            m_printDlg.ExportDocumentToFile(coverPage, CrystalDecisions.Shared.ExportFormatType.PortableDocFormat);
         }
         m_printDlg = CR_Runner.GetPrintPreviewDlg(m_formatter.Data_Set, m_KeyPerformanceReport);
         if (m_KeyPrefFormatter.m_databaseData.m_filterOptions.IncludeFootnotes)
         {
            m_KeyPerformanceReport.Subreports["Recommendations.rpt"].SetDataSource(m_formatter.RecommendationsDataSet);
         }
         m_printDlg.InternalReport = m_KeyPerformanceReport;
         m_printDlg.ExportDocumentToFile(performance, CrystalDecisions.Shared.ExportFormatType.PortableDocFormat);
         if (PrintDetailsReport())
         {  
               m_printDlg = CR_Runner.GetPrintPreviewDlg(m_KeyPrefFormatter.m_DataSet, m_KeyPrefDetailReport);
               m_printDlg.InternalReport = m_KeyPrefDetailReport;
               m_printDlg.ExportDocumentToFile(detail, CrystalDecisions.Shared.ExportFormatType.PortableDocFormat);
         }
      }

      /// <summary>
      /// Exports the parts as Crystal report files into the advisor report folder for the current
      /// time, zips them through AdvisorUtilities and then deletes the unzipped files. The same now
      /// value goes to both the path and the zip call, so folder and archive are named from one
      /// moment.
      /// </summary>
      private void SaveAdvisorHistoryReport()
      {
         DateTime now = DateTime.Now;
         string reportDirectory = AdvisorUtilities.GetAdvisorReportPath(now) + "\\";
         string coverPage = reportDirectory + "KPICoverPage.RPT";
         string performance = reportDirectory + "KPIKeyPerformance.RPT";
         string detail = reportDirectory + "KPIDetail.RPT";
         CreateReportFiles(coverPage, performance, detail, CrystalDecisions.Shared.ExportFormatType.CrystalReport);
         List<string> sZipInputFiles = new List<string>();
         sZipInputFiles.Add(coverPage);
         sZipInputFiles.Add(performance);
         sZipInputFiles.Add(detail);
         AdvisorUtilities.ZipAdvisorFiles(sZipInputFiles, now);
         DeleteReportFiles(coverPage, performance, detail);
      }

      /// <summary>
      /// When SendToDocumentCenter is set, exports PDFs to the temp folder, writes an XML
      /// description next to each PDF, and hands each PDF to an external utility one at a time.
      /// </summary>
      private void SendDocumentsToDocCenter()
      {
         if(m_KeyPrefFormatter.m_databaseData.m_filterOptions.SendToDocumentCenter)
         {
            List<string> providerList;
            string dateTimeString = GetTimeString();
            string tempDir = Path.GetTempPath();
            // These base names have no extension; .PDF and .xml are appended later to build the
            // paired file names for each part.
            string coverPage = tempDir + "KPICoverPage" + dateTimeString;
            string performance = tempDir + "KPIKeyPerformance" + dateTimeString;
            string detail = tempDir + "KPIDetail" + dateTimeString;
            // creates PDF files needed for saving in the document center
            CreatePDFDocuments(coverPage + ".PDF", performance + ".PDF", detail + ".PDF");
            // all the document center files are being puveyed via Xmls
            DocumentCenterDocument docDocument = new DocumentCenterDocument();
            string userName = Password.GetLoggedUserId();
            // A null or empty user id both count as no logged-in user.
            if (userName == null || userName != null && userName.Length < 1)
            {
               docDocument.Note = "The report was generated while passwords were not enabled.";
            }
            else
            {
               docDocument.Note = "This report was generated by <" + userName + ">";
            }
            docDocument.ReferenceDate = System.DateTime.Today;
            docDocument.DocumentType = "Practice Advisor";
            docDocument.Description = "Key Performance Indicators Report";
            docDocument.Category = "Practice Advisor";
            int count = 0;
            if (m_KeyPrefFormatter.m_databaseData.m_filterOptions.AllDentists)
            {
               count = m_KeyPrefFormatter.m_databaseData.m_filterOptions.AllDentistIDs.Count;
            }
            else
            {
               count = m_KeyPrefFormatter.m_databaseData.m_filterOptions.DentistsSelected.Count;
            }
            // The count only presizes the attachment list; the loop below adds the entries.
            docDocument.Attachments = new List<DocumentCenterAttachment>(count);
            if (m_KeyPrefFormatter.m_databaseData.m_filterOptions.AllDentists)
            {
               // Get all the Provider IDs
               providerList = m_KeyPrefFormatter.m_databaseData.m_filterOptions.AllDentistIDs;
            }
            else
            {
               // Get selected Provider Ids
               providerList = m_KeyPrefFormatter.m_databaseData.m_filterOptions.DentistsSelected;
            }
            // Each provider id becomes an integer key by packing the low byte of its first four
            // characters, the first character in the lowest byte. Example: "ABCD" gives
            // 0x44434241. An id shorter than four characters makes the indexer throw.
            foreach (string provId in providerList)
            {
               int intId = 0;
               int maker = 4;
               // The condition tests and then decrements, so the body sees indices 3, 2, 1, 0; the
               // shift is skipped after index 0 so the last byte stays in the low eight bits.
               for (; maker-- != 0; )
               {
                  intId += (byte)provId[maker];
                  if (maker != 0)
                  {
                     intId <<= 8; // shift to the left 8 bits
                  }
               }
               // The same XML document, with one attachment per provider, is written next to each
               // PDF that is produced.
               docDocument.Attachments.Add(new DocumentCenterAttachment { Type = "PROVIDER", Key = intId });
            }
            string xmlOutPutFile = "";
            FileStream xmlStream = null;
            XmlSerializer xmlMaker = null;
            // create the xmlfile for the coverpage pdf
            if (m_KeyPrefFormatter.m_databaseData.m_filterOptions.IncludeCoverPage)
            {
               xmlOutPutFile = coverPage + ".xml";
               // FileMode.Create overwrites an existing file of the same name.
               xmlStream = new FileStream(xmlOutPutFile, FileMode.Create);
               xmlMaker = new XmlSerializer(typeof(DocumentCenterDocument));
               xmlMaker.Serialize(xmlStream, docDocument);
               xmlStream.Close();
            }
            // create the xmlfile for the performance pdf
            xmlOutPutFile = performance + ".xml";
            xmlStream = new FileStream(xmlOutPutFile, FileMode.Create);
            xmlMaker = new XmlSerializer(typeof(DocumentCenterDocument));
            xmlMaker.Serialize(xmlStream, docDocument);
            xmlStream.Close();
            // create the xmlfile for the detail pdf
            if (PrintDetailsReport())
            {
               xmlOutPutFile = detail + ".xml";
               xmlStream = new FileStream(xmlOutPutFile, FileMode.Create);
               xmlMaker = new XmlSerializer(typeof(DocumentCenterDocument));
               xmlMaker.Serialize(xmlStream, docDocument);
               xmlStream.Close();
            }

            // Each process is started without the shell and awaited before the next, so uploads
            // run in the order cover, main, detail.
            System.Diagnostics.ProcessStartInfo procStartInfo = null;
            string pelneroDirectory = Dtx.BizRules.RegFuncs.GetPelneroPath();
            System.Diagnostics.Process p = null;
            // sending the documents to the PDF file to the Document Center
            // sending the coverpage
            if (m_KeyPrefFormatter.m_databaseData.m_filterOptions.IncludeCoverPage)
            {
               procStartInfo = new System.Diagnostics.ProcessStartInfo();
               procStartInfo.FileName = System.IO.Path.Combine(pelneroDirectory, "Document.UnfiledUtility.exe");
               // The PDF path is quoted so a temp path containing spaces stays one argument.
               procStartInfo.Arguments = "\"" + coverPage + ".PDF" + "\"";
               procStartInfo.UseShellExecute = false;
               p = new System.Diagnostics.Process();
               p.StartInfo = procStartInfo;
               p.Start();
               p.WaitForExit();
               p.Dispose();
            }
            // sending the performance
            procStartInfo = new System.Diagnostics.ProcessStartInfo();
            procStartInfo.FileName = System.IO.Path.Combine(pelneroDirectory, "Document.UnfiledUtility.exe");
            procStartInfo.Arguments = "\"" + performance + ".PDF" + "\"";
            procStartInfo.UseShellExecute = false;
            p = new System.Diagnostics.Process();
            p.StartInfo = procStartInfo;
            p.Start();
            p.WaitForExit();
            p.Dispose();
            // sending the detail
            if (PrintDetailsReport())
            {
               procStartInfo = new System.Diagnostics.ProcessStartInfo();
               procStartInfo.FileName = System.IO.Path.Combine(pelneroDirectory, "Document.UnfiledUtility.exe");
               procStartInfo.Arguments = "\"" + detail + ".PDF" + "\"";
               procStartInfo.UseShellExecute = false;
               p = new System.Diagnostics.Process();
               p.StartInfo = procStartInfo;
               p.Start();
               p.WaitForExit();
               p.Dispose();
            }
         }
      }

      private int GetProviderID(string strProvId)
      {
         int retVal = 0;
         return retVal;
      }

      /// <summary>
      /// When SendToDocumentCenter is set, sends each existing part through the dialog's
      /// PrintToPrinter overload with a named output, building one dialog per part as the export
      /// methods do.
      /// </summary>
      private void DocCenter()
      {
         if(m_KeyPrefFormatter.m_databaseData.m_filterOptions.SendToDocumentCenter)
         {
            string outputName = "Send to Pelnero Document Center";
            if (m_includeCoverPage)
            {
               m_printDlg = CR_Runner.GetPrintPreviewDlg(m_formatter.CoverpageDataset, m_kpiCoverpageReport);
               m_printDlg.InternalReport = m_kpiCoverpageReport;
               m_printDlg.PrintToPrinter(1, 0, 0, true, false, outputName);
            }
            m_printDlg = CR_Runner.GetPrintPreviewDlg(m_formatter.Data_Set, m_KeyPerformanceReport);
            m_printDlg.InternalReport = m_KeyPerformanceReport;
            m_printDlg.PrintToPrinter(1, 0, 0, true, false, outputName);
            if (PrintDetailsReport())
            {
               m_printDlg = CR_Runner.GetPrintPreviewDlg(m_KeyPrefFormatter.m_DataSet, m_KeyPrefDetailReport);
               m_printDlg.InternalReport = m_KeyPrefDetailReport;
               m_printDlg.PrintToPrinter(1, 0, 0, true, false,outputName);
            }
         }
      }

      /// <summary>
      /// Rebuilds the preview for printerName: closes the current reports, creates new report
      /// objects and builds a new array with the same part count and order as
      /// PreviewKeyPerformanceReport. Each report's printer is set and its data source bound
      /// directly, and the main report is forced to landscape. Does nothing when no dialog exists.
      /// </summary>
      void m_printDlg_OnRebuildReport(string printerName)
      {
         if (this.m_printDlg != null)
         {
            int index = 0;
            int arrayDimension = 3;
            if (m_crReportArray != null)
            {
               // Reports in the old array are only closed here; the field reports are closed and
               // disposed below, with the cover and detail checked for null first.
               foreach (crReport cr in m_crReportArray)
               {
                  if (cr.CrystalReport != null)
                  {
                     cr.CrystalReport.Close();
                  }
               }
            }
            if (m_kpiCoverpageReport != null)
            {
               m_kpiCoverpageReport.Close();
               m_kpiCoverpageReport.Dispose();
            }
            m_KeyPerformanceReport.Close();
            m_KeyPerformanceReport.Dispose();
            if (m_KeyPrefDetailReport != null)
            {
               m_KeyPrefDetailReport.Close();
               m_KeyPrefDetailReport.Dispose();
            }
            m_kpiCoverpageReport = new KpiCoverpage();
            m_KeyPerformanceReport = new KeyPerformance();
            m_KeyPrefDetailReport = new KeyPrefDetail();

            CR_Runner.ResetDialog();
            // Same sizing as the preview: three, minus one without a cover, minus one without
            // details.
            if (!m_includeCoverPage)
            {
               --arrayDimension;
            }
            if (!PrintDetailsReport())
            {
               --arrayDimension;
            }
            m_crReportArray = new crReport[arrayDimension];
            for (index = 0; index < arrayDimension; index ++)
            {
               m_crReportArray[index] = new crReport();
            }
            index = 0;
            if (m_includeCoverPage)
            {
               m_kpiCoverpageReport.PrintOptions.PrinterName = printerName;
               m_kpiCoverpageReport.SetDataSource(m_formatter.CoverpageDataset);
               m_crReportArray[index].Populate(m_formatter.CoverpageDataset, m_kpiCoverpageReport, "Practice Advisor Coverpage");
               ++index;
            }
            m_KeyPerformanceReport.PrintOptions.PrinterName = printerName;
            m_KeyPerformanceReport.PrintOptions.PaperOrientation = CrystalDecisions.Shared.PaperOrientation.Landscape;
            m_KeyPerformanceReport.SetDataSource(m_formatter.Data_Set);
            m_crReportArray[index].Populate(m_formatter.Data_Set, m_KeyPerformanceReport, "Practice Advisor Report");
            if (m_KeyPrefFormatter.m_databaseData.m_filterOptions.IncludeFootnotes)
            {
               m_KeyPerformanceReport.Subreports["Recommendations.rpt"].SetDataSource(m_formatter.RecommendationsDataSet);
            }
            ++index;
            if (PrintDetailsReport())
            {
               m_KeyPrefDetailReport.PrintOptions.PrinterName = printerName;
               m_KeyPrefDetailReport.SetDataSource(m_KeyPrefFormatter.m_DataSet);
               m_crReportArray[index].Populate(m_KeyPrefFormatter.m_DataSet, m_KeyPrefDetailReport, "Practice Advisor Report – Provider Detail");
               ++index;
            }
            // The dialog keeps showing the part at its current index, so the new array must keep
            // the old layout or that index could point at a different part or past the end.
            this.m_printDlg.InternalReport = m_crReportArray[m_printDlg.m_currentReportIndex].CrystalReport;
            this.m_printDlg.ResetReports(m_crReportArray, false);
         }
      }
   }
}
