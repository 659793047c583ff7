/*
 * Turns precomputed practice figures from AllProviders and DatabaseData into rows of three typed
 * datasets that a report renders: a key performance dataset (section headers, totals rows, aged
 * A/R and graph tables), a cover page dataset, and a four-level recommendations dataset. The
 * constructor loads production and other benchmark ranges from XML in the database folder,
 * preferring saved files over defaults, and builds the flag icon array. Callers run GatherData,
 * which fills the A/R ratios, and then FormatData, which writes the cover page, each section the
 * filter options select, the graph tables when any graph option is on, and finally the main info
 * and recommendations. Most benchmarked rows compare an actual value with the midpoint of a
 * benchmark range; a negative variance sets a shared footnote flag and shows that footnote's icon.
 * The sections must therefore run before FormatMainInfo and FormatRecommendations, which read
 * those flags.
 */
using System;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Xml;
using System.IO;
using Dtx.ReportBase;
using Dtx.Shared.Nondb;
using Dtx.BizRules;
using Dtx.XMLEngine;

namespace RptPracticeDiagnostic
{
    /// <summary>
    /// One instance builds one report: the constructor loads benchmarks and images, GatherData
    /// fills the A/R ratios, and FormatData appends rows to the three datasets. No table is cleared
    /// anywhere in this class, so a second FormatData call on the same instance would append a
    /// second copy of every row, and m_footnoteFlags would still hold the flags raised by the first
    /// run.
    /// </summary>
    class KeyPerformanceFormatter
    {
        /// <summary>
        /// Section captions. Production reads index 0 directly, while FormatData indexes the rest
        /// through casts of EFormattingSections, so the order of this array has to line up with
        /// that enum's values. Each caption is followed by " as of " and the as-of date when a
        /// section header is built.
        /// </summary>
        private string[] m_sectionNames = { "PRODUCTION", "COLLECTIONS", "NEW PATIENT ANALYSIS", "CONTINUING CARE", "SCHEDULE MANAGEMENT" };
        /// <summary>
        /// The main report dataset, handed out through Data_Set. Its tables are looked up by name
        /// (SectionData, TotalsType, PracticeTotals, AgedAccounts, SchedManagement,
        /// DataPrevMtdYtdB, ChartHeaders, CollectionsData, ContCare, MainInfo); DataTableCollection
        /// returns null for an unknown name, so a renamed table makes the first NewRow call fail.
        /// </summary>
        private KeyPerformanceDataSet m_DataSet;
        /// <summary>
        /// Cover page dataset; FormatCoverPage writes its single CoverPageInfo row during
        /// FormatData.
        /// </summary>
        private CoverPageDataSet m_coverpageDataset;
        /// <summary>
        /// Handle on the CoverPageInfo table of m_coverpageDataset, set by FormatCoverPage.
        /// </summary>
        private DataTable m_coverPageInfoDataTable;
        /// <summary>
        /// PracticeTotals table, fetched on first use by AddTotPracRow. Every row of every section
        /// lands here and is grouped by its TotalsTypeKey.
        /// </summary>
        private DataTable m_PracticeTotalsDataTable;
        /// <summary>
        /// TotalsType table, fetched on first use by AddTotalsType; one row per totals block,
        /// linking a TotalsTypeKey to its caption and outer section.
        /// </summary>
        private DataTable m_TotalsTypeDataTable;
        /// <summary>
        /// SectionData table, fetched on first use by AddSectionData; one header row per outer
        /// section carrying that section's column captions.
        /// </summary>
        private DataTable m_SectionDataDataTable;
        /// <summary>
        /// AgedAccounts table, fetched on first use by AddAgedAccountsReceivable, which only the
        /// collections section calls.
        /// </summary>
        private DataTable m_AgedAccountsDataTable;
        /// <summary>
        /// Schedule management graph table: three rows for last month, this month and next month,
        /// filled by FormatGraphs.
        /// </summary>
        private DataTable SchedManagementTable;
        /// <summary>
        /// Handle on the DataPrevMtdYtdB table: previous month, MTD, YTD and benchmark rows of
        /// daily averages, percentage fractions and patient potential for several graphs.
        /// </summary>
        private DataTable DataAveDailyProdTable;
        /// <summary>
        /// Holds a single row of chart titles, each ending in the as-of date.
        /// </summary>
        private DataTable ChartHeadersTable;
        /// <summary>
        /// A/R graph table with last month, this month and benchmark points; filled by
        /// FormatCollectionsGraph.
        /// </summary>
        private DataTable CollectionsTable;
        /// <summary>
        /// Continuing care graph table with prior, last month, this month and next month points;
        /// filled by FormatContCareGraph.
        /// </summary>
        private DataTable ContCareTable;
        /// <summary>
        /// MainInfo table; FormatMainInfo adds its one row of page switches on every FormatData
        /// run, whether or not the graph tables were built.
        /// </summary>
        private DataTable m_mainInfoTable;
        
        /// <summary>
        /// Recommendations dataset, exposed through RecommendationsDataSet. FormatRecommendations
        /// fills it last, driven entirely by m_footnoteFlags.
        /// </summary>
        private RecommendationsDataSet m_recommendationsDataSet;
        /// <summary>
        /// Level tables of the recommendation tree. Child rows point to their parent through
        /// LevelOneKey, LevelTwoKey and LevelThreeKey columns; level-four rows carry only their
        /// parent's LevelThreeKey and the recommendation text.
        /// </summary>
        private DataTable m_levelOneTable;
        private DataTable m_levelTwoTable;
        private DataTable m_levelThreeTable;
        private DataTable m_levelFourTable;

        /// <summary>
        /// Flag images for the variance columns. Rows store an entry of this array in FlagIcon or
        /// YTD_FlagIcon, and AddTotPracRow and GetBitmapData turn the image into bytes for the
        /// dataset.
        /// </summary>
        private Image[] m_varianceIconArray;
        /// <summary>
        /// White filler used where a cell has no flag; stored in slot 0 of m_varianceIconArray.
        /// </summary>
        private Image m_blankImage;
        /// <summary>
        /// Light grey filler stored in slot 11. Within a block, rows that use it alternate with
        /// rows that use the white filler, which gives the table its shaded rows.
        /// </summary>
        private Image m_greyImage;
        /// <summary>
        /// Converts Image objects to byte arrays for the image columns. The constructor assigns a
        /// new converter again, so the instance created by this initializer is replaced before it
        /// is used.
        /// </summary>
        private ImageConverter m_ic = new System.Drawing.ImageConverter();

        /// <summary>
        /// Running number prefixed to level-three subtitles. It lives on the instance so
        /// consecutive FillLevelThreeAndFour calls can continue one numbering across titles; only a
        /// call with resetCount true puts it back to 1.
        /// </summary>
        private int m_currentSubTitleNumber;

        /// <summary>
        /// Previous month A/R balance divided by production, rounded to two places. It stays 0
        /// until FillARRatios runs, and also when that month's production is 0.
        /// </summary>
        public decimal MTD_prevARBalanceRatio { get; private set; }
        /// <summary>
        /// Current month A/R-to-production ratio; read by the first collections row, its variance,
        /// and the collections graph.
        /// </summary>
        public decimal MTD_ActualARBalanceRatio { get; private set; }

        /// <summary>
        /// Footnote flags shared by all section formatters. A negative variance on a benchmarked
        /// row sets the matching entry; FormatMainInfo and FormatRecommendations read them
        /// afterwards, so the section formatters must run first.
        /// </summary>
        private bool[] m_footnoteFlags;

        /// <summary>
        /// Month captions in "MMM yy" form, computed once in the constructor and reused as row
        /// labels in three graph tables.
        /// </summary>
        private string m_lastMonth;
        private string m_thisMonth;
        private string m_nextMonth;

        /// <summary>
        /// Turns benchmark XML text into ProductionBenchmarks and OtherBenchmarks objects through
        /// ToClass.
        /// </summary>
        private XLMGenerator m_engine;

        /// <summary>
        /// Loaded benchmark documents; only their InnerXml text is handed to the engine.
        /// </summary>
        private XmlDocument m_xmlProdDoc;
        private XmlDocument m_xmlOtherDoc;

        /// <summary>
        /// Production benchmarks; their ranges are computed from the active patient base and a
        /// period multiplier (1 for a month, YTD_Multiplier for the year to date).
        /// </summary>
        private ProductionBenchmarks m_productionBenchmarks;
        /// <summary>
        /// Benchmarks read without arguments, as fixed ranges whose ends are fractions or amounts,
        /// for collections, new patient and continuing care rows.
        /// </summary>
        private OtherBenchmarks m_otherBenchmarks;
        /// <summary>
        /// Source of production, collections, provider day, hour and schedule figures used by the
        /// section and graph formatters.
        /// </summary>
        private AllProviders m_allProviders;
        /// <summary>
        /// Source of dates, filter options, patient data, A/R balances and the active patient
        /// count.
        /// </summary>
        private DatabaseData m_databaseData;
        /// <summary>
        /// Created in FormatRecommendations from m_footnoteFlags; supplies the string arrays
        /// written into recommendation levels three and four.
        /// </summary>
        private RecommendationsText m_recommendationsText;

        /// <summary>
        /// Prepares everything except the report data: it stores the inputs, creates empty
        /// datasets, builds the flag images, loads both benchmark sets and computes month captions.
        /// Reading the benchmark XML happens here, so construction fails if neither the saved nor
        /// the default file for a benchmark set can be loaded.
        /// </summary>
        public KeyPerformanceFormatter(AllProviders allProviders, DatabaseData databaseData)
        {
            // allProviders is first read in GatherData; databaseData is already read at the end of
            // this constructor for the month captions, so its dates must be filled before
            // construction.
            m_allProviders = allProviders;
            m_databaseData = databaseData;

            // Table handles start null; each Add helper fetches its table from m_DataSet on the
            // first call and keeps the reference for later calls.
            m_coverPageInfoDataTable = null;
            m_PracticeTotalsDataTable = null;
            m_TotalsTypeDataTable = null;
            m_SectionDataDataTable = null;
            m_AgedAccountsDataTable = null;
            SchedManagementTable = null;
            DataAveDailyProdTable = null;
            ChartHeadersTable = null;
            CollectionsTable = null;
            ContCareTable = null;
            m_mainInfoTable = null;

            // Ratios start at 0, so the collections row and graph print 0 if GatherData is skipped
            // or if production for the month is zero.
            MTD_prevARBalanceRatio = 0;
            MTD_ActualARBalanceRatio = 0;

            // Subtitle numbering starts at 1; FillLevelThreeAndFour resets it again whenever a
            // caller passes resetCount true.
            m_currentSubTitleNumber = 1;

            // set up all datasets
            m_DataSet = new KeyPerformanceDataSet();

            // The typed datasets are created empty here; rows are only added by FormatData and its
            // helpers.
            m_coverpageDataset = new CoverPageDataSet();

            m_recommendationsDataSet = new RecommendationsDataSet();

            // ImageConverter provides casting methods that can be used for converting strongly typed objects to intrinsic types and boxed objects 
            m_ic = new System.Drawing.ImageConverter();  
            
            // The blank and grey fillers take the size of the first icon so all flag images in a
            // column share one size.
            m_blankImage = new Bitmap(Resource1.Image1.Width, Resource1.Image1.Height);
            // The same local gTemp is reused for the grey filler below once this Graphics object
            // has been disposed.
            Graphics gTemp = Graphics.FromImage(m_blankImage);
            // Make sure the background colour is white.
            gTemp.FillRectangle(new SolidBrush(System.Drawing.Color.White), 0, 0, m_blankImage.Width, m_blankImage.Height);
            // The Graphics is disposed here, but the bitmap stays alive because it is stored in
            // the icon array.
            gTemp.Dispose();
            
            // The grey filler takes the first icon's size too, so it can stand in for an icon in a
            // column without changing the cell's image size.
            m_greyImage = new Bitmap(Resource1.Image1.Width, Resource1.Image1.Height);
            gTemp = Graphics.FromImage(m_greyImage);
            // Light grey at 230 on each channel. The brush and the Graphics are released right
            // after the fill; only the bitmap is kept.
            SolidBrush m_brush = new SolidBrush(System.Drawing.Color.FromArgb(230, 230, 230));
            gTemp.FillRectangle(m_brush, 0, 0, m_greyImage.Width, m_greyImage.Height);
            gTemp.Dispose();
            m_brush.Dispose();

            // Indexes 1 to 10 are addressed by (int)EFootNotes values, so each footnote shows its
            // own icon. Index 0 is blank (no flag) and index 11 is the light grey cell used for
            // rows shown as not flagged.
            m_varianceIconArray = new Image[12];
            // Slot 0, the white filler, is what most unflagged cells use.
            m_varianceIconArray[0] = m_blankImage;
            // Slots 1 to 10 hold the resource icons in order, so an EFootNotes value cast to int
            // picks that footnote's picture.
            m_varianceIconArray[1] = Resource1.Image1;
            m_varianceIconArray[2] = Resource1.Image2;
            m_varianceIconArray[3] = Resource1.Image3;
            m_varianceIconArray[4] = Resource1.Image4;
            m_varianceIconArray[5] = Resource1.Image5;
            m_varianceIconArray[6] = Resource1.Image6;
            m_varianceIconArray[7] = Resource1.Image7;
            m_varianceIconArray[8] = Resource1.Image8;
            m_varianceIconArray[9] = Resource1.Image9;
            m_varianceIconArray[10] = Resource1.Image10;
            // Slot 11 lies past the footnote slots, so no footnote index can select the grey
            // filler.
            m_varianceIconArray[11] = m_greyImage;
                       
            // Indexed by EFootNotes; entries only ever go from false to true while the sections
            // are formatted.
            m_footnoteFlags = new bool[11];

            // The engine must exist before either ToClass call below.
            m_engine = new XLMGenerator();

            // get the database path to saved xml files
            string filepath = RegFuncs.GetPelneroDbPath();

            // create the xml variables
            m_xmlProdDoc = new XmlDocument();
            // With no resolver, loading the benchmark XML does not fetch external DTDs or
            // entities.
            m_xmlProdDoc.XmlResolver = null;
            // This empty instance is replaced by the ToClass result once the XML has been loaded.
            m_productionBenchmarks = new ProductionBenchmarks();

            // if the saved XML file exists, load that, else load the default one

            // see if the file exists
            // if yes, load it
            // if not, load the default one
            if (File.Exists(filepath + "\\" + "ProdBenchmark.xml"))
            {
                // A saved ProdBenchmark.xml in the database folder takes precedence over the
                // default; the path is the folder, a backslash and the file name.
                m_xmlProdDoc.Load(filepath + "\\" + "ProdBenchmark.xml");
            }
            else
            {
                // Fallback to DefaultProdBenchmark.xml. If this file is missing too,
                // XmlDocument.Load throws and the constructor fails.
                m_xmlProdDoc.Load(filepath + "\\" + "DefaultProdBenchmark.xml");
            }

            // create the ProductionBenchmarks class populated with engine
            m_productionBenchmarks = (ProductionBenchmarks)m_engine.ToClass(typeof(ProductionBenchmarks), m_xmlProdDoc.InnerXml);

            // create the xml variables
            m_xmlOtherDoc = new XmlDocument();
            // Same loading rules as the production benchmarks: no resolver, the saved file first
            // and the default file second.
            m_xmlOtherDoc.XmlResolver = null;
            // Placeholder replaced by the ToClass result below.
            m_otherBenchmarks = new OtherBenchmarks();

            // if the saved XML file exists, load that, else load the default one

            // see if the file exists
            // if yes, load it
            // if not, load the default one
            if (File.Exists(filepath + "\\" + "OtherBenchmark.xml"))
            {
                // A saved OtherBenchmark.xml wins over the default one.
                m_xmlOtherDoc.Load(filepath + "\\" + "OtherBenchmark.xml");
            }
            else
            {
                // If DefaultOtherBenchmark.xml is missing as well, Load throws here.
                m_xmlOtherDoc.Load(filepath + "\\" + "DefaultOtherBenchmark.xml");
            }
            // create the OtherBenchmarks class populated with engine
            m_otherBenchmarks = (OtherBenchmarks)m_engine.ToClass(typeof(OtherBenchmarks), m_xmlOtherDoc.InnerXml);

            // These month labels are reused as row captions for the schedule, collections and
            // continuing care graphs.
            m_lastMonth = DateUtilities.DateToString(m_databaseData.m_firstDayOfPreviousMonth, "MMM yy");
            // This month's caption is built from the as-of date; the other two come from the first
            // days of the previous and next months.
            m_thisMonth = DateUtilities.DateToString(m_databaseData.m_asOfDate, "MMM yy");
            m_nextMonth = DateUtilities.DateToString(m_databaseData.m_firstDayOfNextMonth, "MMM yy");
        }

        /// <summary>
        /// Exposes the main dataset as the base DataSet type; its tables only hold rows after
        /// FormatData has run.
        /// </summary>
        public System.Data.DataSet Data_Set
        {
            get { return m_DataSet; }
        }

        /// <summary>
        /// Cover page data; its single row exists after FormatData.
        /// </summary>
        public DataSet CoverpageDataset
        {
            get { return m_coverpageDataset; }
        }

        /// <summary>
        /// Recommendation tree; empty until FormatData has run the sections and then
        /// FormatRecommendations.
        /// </summary>
        public DataSet RecommendationsDataSet
        {
            get { return m_recommendationsDataSet; }
        }

        /// <summary>
        /// Entry point that must be called before FormatData; it only computes the A/R ratios the
        /// collections rows and graph depend on.
        /// </summary>
        public void GatherData()
        {
            // FillARRatios reads AllProviders production totals and DatabaseData A/R balances, so
            // both must be loaded before this call.
            FillARRatios();
        }

        /// <summary>
        /// Writes one CoverPageInfo row describing the run: print and as-of dates, practice
        /// address, production and YTD basis, selected providers and billing types, delivery
        /// options, and the chosen sections, details and graphs. Many values come in column pairs:
        /// the plain column gets a caption or is left empty, and the column ending in 2 carries the
        /// list.
        /// </summary>
        private void FormatCoverPage()
        {
            // Shared loop index; each list loop resets it to 0 in its for header, and the
            // continuing care loops rely on the explicit reset further down.
            int counter = 0;  // for looping
            // get options from KPIOptions
            KPIOption options = m_databaseData.m_filterOptions;

            // The CoverPageInfo table must exist in the typed dataset; a missing name gives null
            // and NewRow would fail.
            m_coverPageInfoDataTable = m_coverpageDataset.Tables["CoverPageInfo"];
            
            // The row stays detached until Rows.Add at the end, so every column is filled before
            // it becomes part of the table.
            DataRow coverPageInfoRow = m_coverPageInfoDataTable.NewRow();

            // temporary variables
            string tmpStr = "";
            // Holds the second half of two-part values, such as the email address list and the
            // continuing care type list.
            string tmpStr2 = "";

            // reportDate is the Systems Date (today), asOfDate
            //, is the "As of" date, i.e. determines the date of the latest data set.
            DateTime sysDate = DateTime.Today;

            // ReportDate and AsOfDate receive the same combined text.
            tmpStr = "Printed " + DateUtilities.DateToString(sysDate, "MM/dd/yyyy")
                + " for information as of " + DateUtilities.DateToString(m_databaseData.m_asOfDate, "MM/dd/yyyy");
            // The text reads "Printed", today's date as MM/dd/yyyy, " for information as of ",
            // then the as-of date in the same format; both columns receive it.
            coverPageInfoRow["ReportDate"] = tmpStr;

            coverPageInfoRow["AsOfDate"] = tmpStr;

            // practice info
            coverPageInfoRow["PracticeName"] = m_databaseData.m_practiceRec.Title;

            // Address block joined with newlines: street, the optional second street, the city
            // line, then the phone with no trailing newline.
            tmpStr = m_databaseData.m_practiceRec.Street + "\n";

            // Street2 is read through Length, so it must be a non-null string; an empty one adds
            // no blank line.
            if (m_databaseData.m_practiceRec.Street2.Length > 0)
            {
                tmpStr += m_databaseData.m_practiceRec.Street2 + "\n";
            }

            // City line reads city, a comma and space, state, a space, then zip.
            tmpStr += m_databaseData.m_practiceRec.City + ", " +
                m_databaseData.m_practiceRec.State + " " +
                m_databaseData.m_practiceRec.Zip + "\n";

            tmpStr += m_databaseData.m_practiceRec.Phone;

            coverPageInfoRow["PracticeAddressPhone"] = tmpStr;

            //Production By
            tmpStr = "";

            // Production basis caption chosen from the ByEntryDate option: entry date or procedure
            // date.
            if (options.ByEntryDate)
            {
                tmpStr += "Entry Date";
            }
            else
            {
                tmpStr += "Procedure Date";
            }

            coverPageInfoRow["ProductionBy"] = tmpStr;

            tmpStr = "";

            // The YTD basis names the year type and its first month, taken from m_firstDayOfYear
            // in "MMMM yyyy" form after " beginning ".
            if (options.ByFiscalYear)
            {
                tmpStr += "Fiscal Year";
            }
            else
            {
                tmpStr += "Calendar Year";
            }

            tmpStr += " beginning ";

            tmpStr += DateUtilities.DateToString(m_databaseData.m_firstDayOfYear,
                "MMMM yyyy");
            coverPageInfoRow["YTDCalcBy"] = tmpStr;

            tmpStr = "";
            // dentists
            
            if (options.AllDentists)
            {
                // With all dentists chosen, the text is "All (" followed by every ID and a closing
                // parenthesis; an empty ID list yields "All ()".
                tmpStr += "All ";
                tmpStr += "(";

                // With all items selected, the full ID list is shown in parentheses after "All".
                for (counter = 0; counter < options.AllDentistIDs.Count; counter++)
                {
                    // A separator goes before every item except the first, so the list has no
                    // leading or trailing comma.
                    if (counter > 0)
                        tmpStr += ", ";

                    tmpStr += options.AllDentistIDs[counter];
                }

                tmpStr += ")";
            }
            else
            {
                // Only the picked IDs are listed, without the "All" wrapper; no picks leave the
                // string empty.
                for (counter = 0; counter < options.DentistsSelected.Count; counter++)
                {
                    if (counter > 0)
                        tmpStr += ", ";

                    tmpStr += options.DentistsSelected[counter];
                }
            }

            // The first column is left blank, and the list goes in the second field.
            coverPageInfoRow["SelectedDentists"] = "";
            coverPageInfoRow["SelectedDentists2"] = tmpStr;

            // hygienists
            tmpStr = "";

            // Hygienists follow the same all-or-selected pattern as dentists.
            if (options.AllHygienists)
            {
                tmpStr += "All ";
                tmpStr += "(";

                for (counter = 0; counter < options.AllHygienistIDs.Count; counter++)
                {
                    if (counter > 0)
                        tmpStr += ", ";

                    tmpStr += options.AllHygienistIDs[counter];
                }

                tmpStr += ")";
            }
            else
            {
                for (counter = 0; counter < options.HygienistsSelected.Count; counter++)
                {
                    if (counter > 0)
                        tmpStr += ", ";

                    tmpStr += options.HygienistsSelected[counter];
                }
            }

            // As for dentists, the caption column is blank and the list goes in
            // SelectedHygienists2.
            coverPageInfoRow["SelectedHygienists"] = "";
            coverPageInfoRow["SelectedHygienists2"] = tmpStr;

            // Billing Types
            tmpStr = "";

            // Billing types use the same all-or-selected pattern and the same column split.
            if (options.AllBillingTypes)
            {
                tmpStr += "All ";
                tmpStr += "(";

                for (counter = 0; counter < options.AllBillingTypeIDs.Count; counter++)
                {
                    if (counter > 0)
                        tmpStr += ", ";

                    tmpStr += options.AllBillingTypeIDs[counter];
                }

                tmpStr += ")";
            }
            else
            {
                for (counter = 0; counter < options.BillingTypesSelected.Count; counter++)
                {
                    if (counter > 0)
                        tmpStr += ", ";

                    tmpStr += options.BillingTypesSelected[counter];
                }
            }

            coverPageInfoRow["BillingTypes"] = "";
            coverPageInfoRow["BillingTypes2"] = tmpStr;

            // number of copies
            tmpStr = "";

            // Copy count is written as plain digits.
            tmpStr += options.NumberOfCopies.ToString();

            coverPageInfoRow["NumCopies"] = tmpStr;

            // include footnotes
            tmpStr = "";

            // Footnote preference shown as Yes or No; FormatMainInfo uses the same option when it
            // decides whether the recommendations page appears.
            if (options.IncludeFootnotes)
            {
                tmpStr += "Yes";
            }
            else
            {
                tmpStr += "No";
            }

            coverPageInfoRow["IncludeFootnotes"] = tmpStr;

            // send to doc center
            tmpStr = "Send To Document Center: ";

            // Document center choice, with its caption included in the same value.
            if (options.SendToDocumentCenter)
            {
                tmpStr += "Yes";
            }
            else
            {
                tmpStr += "No";
            }

            coverPageInfoRow["SendToDocCenter"] = tmpStr;

            // send to email
            tmpStr = "";
            tmpStr2 = "";

            // With email on, the first column reads "Yes. " and the addresses go in the second;
            // with it off the second column is empty.
            if (options.SendToEmail)
            {
                tmpStr += "Yes. ";
                tmpStr2 += options.EmailAddresses;
            }
            else
            {
                tmpStr += "No";
            }

            coverPageInfoRow["SendToEMail"] = tmpStr;
            coverPageInfoRow["SendToEMail2"] = tmpStr2;

            // include sections
            tmpStr = "";

            // Lists the five report sections in fixed order; for example Production and
            // Collections give "Production, Collections".
            tmpStr += FormatSelectionString(options.Production,
                options.Collections, options.NewPatAnalysis, options.ContinuingCare,
                options.ScheduleManagement);

            coverPageInfoRow["IncludeSections"] = tmpStr;

            // dentist detail
            tmpStr = "";

            // Collections and continuing care have no dentist detail option, so false keeps them
            // out of the list.
            tmpStr += FormatSelectionString(options.IncludeProdDentDetail, false, 
                options.IncludePatAnalysisDetail, false,
                options.Include_SM_DentistDetail);

            coverPageInfoRow["DentistDetail"] = tmpStr;

            // hygienist detail
            tmpStr = "";

            // Hygienist detail exists only for production and schedule management, so the other
            // three flags are passed as false.
            tmpStr += FormatSelectionString(options.IncludeProdHygDetail, false, false, false,
                options.Include_SM_HygientistDetail);

            coverPageInfoRow["HygienistDetail"] = tmpStr;

            // include graphs
            tmpStr = "";

            // Graph choices per section, listed in the same order as the sections.
            tmpStr += FormatSelectionString(options.IncludeProdGraphs, options.IncludeCollectionsGraphs, 
                options.IncludePatAnalysisGraphs, options.IncludeContinuingCareGraphs,
                options.Include_SM_Graphs);

            coverPageInfoRow["IncludeGraphs"] = tmpStr;

            // Reset because the continuing care loops below use counter to decide whether a
            // separator is needed.
            counter = 0;

            // continuing care Types
            if (options.ContinuingCare)
            {
                // This caption is shown only when continuing care is part of the report.
                tmpStr = "Selected Continuing Care Types:";

                tmpStr2 = "";

                // All continuing care types give "All (" plus every type string and ")"; otherwise
                // only the chosen type strings are joined with ", ".
                if (options.AllContinuingCareTypes)
                {
                    tmpStr2 += "All (";

                    foreach (string str in options.AllContinuingCareTypesStrings)
                    {
                        if (counter != 0)
                            tmpStr2 += ", ";
                        tmpStr2 += str;
                        counter++;
                    }

                    tmpStr2 += ")";
                }
                else
                {
                    // counter was zeroed above, so the first selected type gets no separator.
                    foreach (string str in options.ContinuingCareTypesSelectedStrings)
                    {
                        if (counter != 0)
                            tmpStr2 += ", ";
                        tmpStr2 += str;
                        counter++;
                    }
                }
            }
            else
            {
                // When continuing care is off, the caption is a single space and the list is
                // empty.
                tmpStr = " ";
                tmpStr2 = "";
            }

            coverPageInfoRow["ContCareTypes"] = tmpStr;
            coverPageInfoRow["ContCareTypes2"] = tmpStr2;

            // include cover page
            coverPageInfoRow["IncludeCoverPage"] = true;

            // rest of the unused variables then;
            coverPageInfoRow["IncludeSections2"] = "";
            coverPageInfoRow["DentistDetail2"] = "";
            coverPageInfoRow["HygienistDetail2"] = "";
            coverPageInfoRow["IncludeGraphs2"] = "";

            // The finished row joins the table here; FormatData calls this method once per run, so
            // each run adds one cover page row.
            m_coverPageInfoDataTable.Rows.Add(coverPageInfoRow);
        }
        
        /// <summary>
        /// Joins the names of the selected items with ", ", counting down so no separator follows
        /// the last one.
        /// </summary>
        private string FormatSelectionString(bool production, bool collections, bool newPatAnalysis,
            bool continuingCare, bool scheduleManagement)
        {
            // The result is built in two passes: the first pass below only counts the true flags,
            // the second appends names.
            string tmpStr = "";
            int numOfStrings = 0;  // to see which strings are added

            if (production)
            {
                numOfStrings++;
            }

            if (collections)
            {
                numOfStrings++;
            }

            if (newPatAnalysis)
            {
                numOfStrings++;
            }

            if (continuingCare)
            {
                numOfStrings++;
            }

            if (scheduleManagement)
            {
                numOfStrings++;
            }

            // The count is saved because numOfStrings is decremented while the string is built.
            int originalNumOfStrings = numOfStrings;

            // Second pass: each name is appended, the remaining count drops by one, and a
            // separator follows only while names remain. For production and continuing care the
            // count is 2; "Production" leaves 1 so ", " is added, and "Continuing Care" leaves 0,
            // giving "Production, Continuing Care".
            if (production)
            {
                tmpStr += "Production";
                numOfStrings--;

                if (numOfStrings > 0)
                {
                    tmpStr += ", ";
                }
            }

            if (collections)
            {
                tmpStr += "Collections";
                numOfStrings--;

                if (numOfStrings > 0)
                {
                    tmpStr += ", ";
                }
            }

            if (newPatAnalysis)
            {
                tmpStr += "New Patient Analysis";
                numOfStrings--;

                if (numOfStrings > 0)
                {
                    tmpStr += ", ";
                }
            }

            if (continuingCare)
            {
                tmpStr += "Continuing Care";
                numOfStrings--;

                if (numOfStrings > 0)
                {
                    tmpStr += ", ";
                }
            }

            // Schedule Management is the last name this method can append, so it never needs a
            // trailing separator or a decrement.
            if (scheduleManagement)
            {
                // When all five are listed, Schedule Management starts on a new line, so the cover
                // page text wraps before the last item.
                if (originalNumOfStrings == 5)
                {
                    tmpStr += "\n";
                }

                tmpStr += "Schedule Management";
            }

            // All five flags false returns an empty string.
            return tmpStr;
        }

        /// <summary>
        /// Returns totTypeKey plus four, the first key not used by the four production blocks.
        /// </summary>
        private int FormatProductionTotals(int totTypeKey, EOuterSectionKey OuterSectionKey)
        {
            // tempTotTypeKey is post-incremented for each block. Starting from 1, the blocks get
            // keys 1, 2, 3 and 4, and the method returns 5.
            int tempTotTypeKey = totTypeKey;

            // The practice block also adds the section header row, so it must run first among the
            // production blocks.
            FormatProductionPracticeTotals(m_sectionNames[0], tempTotTypeKey++, OuterSectionKey);
            // The dentist, hygienist and case acceptance blocks only add a TotalsType row and
            // their rows; the section header comes from the practice block.
            FormatProductionDentistTotals(tempTotTypeKey++, OuterSectionKey);
            FormatProductionHygienistTotals(tempTotTypeKey++, OuterSectionKey);
            FormatProductionCaseAcceptanceTotals(tempTotTypeKey++, OuterSectionKey);

            return tempTotTypeKey;
        }

        /// <summary>
        /// Adds the Case Acceptance Totals block: a treatment diagnosed row without a benchmark,
        /// then a treatment accepted row whose percentage is compared with the production benchmark
        /// range for the month and for the year to date.
        /// </summary>
        private void FormatProductionCaseAcceptanceTotals(int TotalsTypeKey, EOuterSectionKey OuterSectionKey)
        {
            string benchmarkStr;
            AddTotalsType(TotalsTypeKey, "Case Acceptance Totals", (int)OuterSectionKey);

            // This method creates a fresh RowData for each row, so no value from the previous row
            // can carry over.
            RowData tempRow = new RowData();
            tempRow.TotalsTypeKey = TotalsTypeKey;
            tempRow.Name = "Amount of Treatment Diagnosed";
            // Money amounts go through Utilities.GetMoneyString with its second argument true, as
            // in the other money rows of this file.
            tempRow.PrevActual = Utilities.GetMoneyString(m_allProviders.ProductionData.MTD_prevTotalAmountOfTxDiagnosed, true);
            tempRow.Actual = Utilities.GetMoneyString(m_allProviders.ProductionData.MTD_totalAmountOfTxDiagnosed, true);
            tempRow.BenchMark = "";
            tempRow.Variance = "";
            tempRow.YTD_Actual = Utilities.GetMoneyString(m_allProviders.ProductionData.YTD_totalAmountOfTxDiagnosed, true);
            tempRow.YTD_BenchMark = "";
            tempRow.YTD_Variance = "";
            tempRow.PrevActualPercent = "";
            tempRow.ActualPercent = "";
            tempRow.YTD_percent = "";
            // No benchmark applies to the diagnosed amount, so both flag cells use the white
            // filler.
            tempRow.FlagIcon = m_varianceIconArray[0];
            tempRow.TotalID = 0;
            tempRow.YTD_FlagIcon = m_varianceIconArray[0];
            // Plain right-justified row; the accepted row below uses RightJustifiedItalic.
            tempRow.RowType = ERowColumnType.RightJustified;

            AddTotPracRow(tempRow);

            tempRow = new RowData();
            tempRow.TotalsTypeKey = TotalsTypeKey;
            tempRow.Name = "Amount of Treatment Accepted";
            tempRow.PrevActual = Utilities.GetMoneyString(m_allProviders.ProductionData.MTD_prevTotalAmountOfTxAccepted, true);
            tempRow.Actual = Utilities.GetMoneyString(m_allProviders.ProductionData.MTD_totalAmountOfTxAccepted, true);
            // Benchmarks scale with the active patient base. The second argument is the period
            // multiplier: 1 for a month, YTD_Multiplier for the year to date.
            benchmarkStr = GetBenchMarkString(m_productionBenchmarks.GetTx_AcceptedBeginRange((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1),
                m_productionBenchmarks.GetTx_AcceptedEndRange((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1));
            tempRow.BenchMark = benchmarkStr;
            // The variance text compares the accepted percentage, not the money amount shown in
            // Actual, with the benchmark ends in percent mode.
            tempRow.Variance = GetVarianceString((decimal)m_allProviders.ProductionData.MTD_totalAmountOfTxAccepted_percent,
                m_productionBenchmarks.GetTx_AcceptedBegin((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1),
                m_productionBenchmarks.GetTx_AcceptedEnd((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1), true);

            // Same inputs as the text above, so the flag and the printed variance come from one
            // comparison. The decimals argument 0 is not used in percent mode.
            decimal variance = GetVarianceValue((decimal)m_allProviders.ProductionData.MTD_totalAmountOfTxAccepted_percent,
                m_productionBenchmarks.GetTx_AcceptedBegin((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1),
                m_productionBenchmarks.GetTx_AcceptedEnd((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1), true, 0);

            // Rows below benchmark get the footnote's icon. Otherwise this row shows the grey
            // filler rather than the blank one.
            if (variance < 0)
            {
                m_footnoteFlags[(int)EFootNotes.CaseAcceptTxAcceptBelowBM_Footnote] = true;
                tempRow.FlagIcon = m_varianceIconArray[(int)EFootNotes.CaseAcceptTxAcceptBelowBM_Footnote];
            }
            else
            {
                tempRow.FlagIcon = m_varianceIconArray[11];    // medium grey flag
            }

            // The YTD range and variance calls pass m_databaseData.YTD_Multiplier, so the
            // benchmark scales from one month to the year to date.
            tempRow.YTD_Actual = Utilities.GetMoneyString(m_allProviders.ProductionData.YTD_totalAmountOfTxAccepted, true);
            benchmarkStr = GetBenchMarkString(m_productionBenchmarks.GetTx_AcceptedBeginRange((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, m_databaseData.YTD_Multiplier),
                m_productionBenchmarks.GetTx_AcceptedEndRange((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, m_databaseData.YTD_Multiplier));
            tempRow.YTD_BenchMark = benchmarkStr;
            tempRow.YTD_Variance = GetVarianceString((decimal)m_allProviders.ProductionData.YTD_totalAmountOfTxAccepted_percent,
                m_productionBenchmarks.GetTx_AcceptedBegin((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, m_databaseData.YTD_Multiplier),
                m_productionBenchmarks.GetTx_AcceptedEnd((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, m_databaseData.YTD_Multiplier), true);

            // Percentage columns show the raw value followed by "%", for example 72 becomes "72%".
            tempRow.PrevActualPercent = m_allProviders.ProductionData.MTD_prevTotalAmountOfTxAccepted_percent.ToString() + "%";
            tempRow.ActualPercent = m_allProviders.ProductionData.MTD_totalAmountOfTxAccepted_percent.ToString() + "%";
            tempRow.YTD_percent = m_allProviders.ProductionData.YTD_totalAmountOfTxAccepted_percent.ToString() + "%";
            tempRow.TotalID = 0;

            variance = GetVarianceValue((decimal)m_allProviders.ProductionData.YTD_totalAmountOfTxAccepted_percent,
                m_productionBenchmarks.GetTx_AcceptedBegin((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, m_databaseData.YTD_Multiplier),
                m_productionBenchmarks.GetTx_AcceptedEnd((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, m_databaseData.YTD_Multiplier), true, 0);

            if (variance < 0)
            {
                // A YTD shortfall raises the same footnote as a monthly one, so either period
                // alone leads to the case acceptance recommendations.
                m_footnoteFlags[(int)EFootNotes.CaseAcceptTxAcceptBelowBM_Footnote] = true;
                tempRow.YTD_FlagIcon = m_varianceIconArray[(int)EFootNotes.CaseAcceptTxAcceptBelowBM_Footnote];
            }
            else
            {
                // A non-negative YTD variance shows the grey filler, the same as the MTD cell.
                tempRow.YTD_FlagIcon = m_varianceIconArray[11]; 
            }
            tempRow.RowType = ERowColumnType.RightJustifiedItalic;

            AddTotPracRow(tempRow);
        }

        /// <summary>
        /// Adds the Dentist Totals block of six rows. One RowData is reused for all rows, so each
        /// row reassigns every field it shows; MTD_Next and MTD_Percent are never set here and keep
        /// their initial values.
        /// </summary>
        private void FormatProductionDentistTotals(int TotalsTypeKey, EOuterSectionKey OuterSectionKey)
        {
            string benchmarkStr;
            decimal variance;
            // Parsed average used for the average daily variance; set to 0 when there are too few
            // production days.
            decimal intermediateResult = 0;
            AddTotalsType(TotalsTypeKey, "Dentist Totals", (int)OuterSectionKey);

            RowData tempRow = new RowData();

            // Dentist Production
            tempRow.TotalsTypeKey = TotalsTypeKey;
            tempRow.Name = "Dentist Production";
            tempRow.PrevActual = Utilities.GetMoneyString(m_allProviders.ProductionData.MTD_prevTotalDentistProduction, true);
            tempRow.Actual = Utilities.GetMoneyString(m_allProviders.ProductionData.MTD_totalDentistProduction, true);

            // Benchmark range for the month, computed from the active patient base with multiplier
            // 1.
            benchmarkStr = GetBenchMarkString(m_productionBenchmarks.GetDentistTotalProductionBeginRange((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1),
                m_productionBenchmarks.GetDentistTotalProductionEndRange((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1));
            tempRow.BenchMark = benchmarkStr;
            // Percent-mode comparison on the dentist production percentage, while the Actual
            // column shows money.
            tempRow.Variance = GetVarianceString((decimal)m_allProviders.ProductionData.MTD_totalDentistProduction_percent,
                m_productionBenchmarks.GetDentistTotalProductionBegin((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1),
                m_productionBenchmarks.GetDentistTotalProductionEnd((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1), true);

            // Negative means the dentist share is below the benchmark midpoint, which raises the
            // dentist production footnote.
            variance = GetVarianceValue((decimal)m_allProviders.ProductionData.MTD_totalDentistProduction_percent,
                m_productionBenchmarks.GetDentistTotalProductionBegin((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1),
                m_productionBenchmarks.GetDentistTotalProductionEnd((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1), true, 0);

            if (variance < 0)
            {
                m_footnoteFlags[(int)EFootNotes.OfficeOrDrProdDown_Footnote] = true;
                tempRow.FlagIcon = m_varianceIconArray[(int)EFootNotes.OfficeOrDrProdDown_Footnote];
            }
            else
            {
                tempRow.FlagIcon = m_varianceIconArray[0];  // get rid of the variance icons
            }

            tempRow.YTD_Actual = Utilities.GetMoneyString(m_allProviders.ProductionData.YTD_totalDentistProduction, true);

            // The YTD range uses YTD_Multiplier here, unlike the average daily rows further down.
            benchmarkStr = GetBenchMarkString(m_productionBenchmarks.GetDentistTotalProductionBeginRange((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, m_databaseData.YTD_Multiplier),
                m_productionBenchmarks.GetDentistTotalProductionEndRange((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, m_databaseData.YTD_Multiplier));
            tempRow.YTD_BenchMark = benchmarkStr;
            tempRow.YTD_Variance = GetVarianceString((decimal)m_allProviders.ProductionData.YTD_totalDentistProduction_percent,
                m_productionBenchmarks.GetDentistTotalProductionBegin((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, m_databaseData.YTD_Multiplier),
                m_productionBenchmarks.GetDentistTotalProductionEnd((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, m_databaseData.YTD_Multiplier), true);

            tempRow.PrevActualPercent = m_allProviders.ProductionData.MTD_prevTotalDentistProduction_percent.ToString() + "%";
            tempRow.ActualPercent = m_allProviders.ProductionData.MTD_totalDentistProduction_percent.ToString() + "%";
            tempRow.YTD_percent = m_allProviders.ProductionData.YTD_totalDentistProduction_percent.ToString() + "%";
            tempRow.TotalID = 0;

            variance = GetVarianceValue((decimal)m_allProviders.ProductionData.YTD_totalDentistProduction_percent,
                m_productionBenchmarks.GetDentistTotalProductionBegin((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, m_databaseData.YTD_Multiplier),
                m_productionBenchmarks.GetDentistTotalProductionEnd((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, m_databaseData.YTD_Multiplier), true, 0);

            if (variance < 0)
            {
                m_footnoteFlags[(int)EFootNotes.OfficeOrDrProdDown_Footnote] = true;
                tempRow.YTD_FlagIcon = m_varianceIconArray[(int)EFootNotes.OfficeOrDrProdDown_Footnote];
            }
            else
            {
                tempRow.YTD_FlagIcon = m_varianceIconArray[0];
            }
            
            // Italic marks the rows that carry a percentage of production.
            tempRow.RowType = ERowColumnType.RightJustifiedItalic;
            AddTotPracRow(tempRow);

            // # of dentist production days
            tempRow.TotalsTypeKey = TotalsTypeKey;
            // Available days are formatted with the money helper, so they print in the same number
            // style as amounts.
            tempRow.Name = "# of Dentist Production Days";
            tempRow.PrevActual = Utilities.GetMoneyString(m_allProviders.MTD_prevTotalDentistAvailableDays, true);
            tempRow.Actual = Utilities.GetMoneyString(m_allProviders.MTD_totalDentistAvailableDays, true);
            tempRow.BenchMark = "";
            tempRow.Variance = "";
            tempRow.YTD_Actual = Utilities.GetMoneyString(m_allProviders.YTD_totalDentistAvailableDays, true);
            tempRow.YTD_BenchMark = "";
            tempRow.YTD_Variance = "";
            tempRow.PrevActualPercent = "";
            tempRow.ActualPercent = "";
            tempRow.YTD_percent = "";
            tempRow.FlagIcon = m_varianceIconArray[11];  //medium gray flag
            tempRow.TotalID = 0;
            tempRow.YTD_FlagIcon = m_varianceIconArray[11];
            tempRow.RowType = ERowColumnType.RightJustified;

            // The same RowData object is passed again after its fields are overwritten;
            // AddTotPracRow copies the values into a new DataRow on each call.
            AddTotPracRow(tempRow);

            // dentist average daily production

            tempRow.TotalsTypeKey = TotalsTypeKey;
            // Average daily production arrives from AllProviders as a display string and is copied
            // as is.
            tempRow.Name = "Dentist Average Daily Production";
            tempRow.PrevActual = m_allProviders.MTD_prevTotalDentistAverageDailyProduction;
            tempRow.Actual = m_allProviders.MTD_totalDentistAverageDailyProduction;

            benchmarkStr = GetBenchMarkString(m_productionBenchmarks.GetDentistAveDailyBeginRange((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1),
                m_productionBenchmarks.GetDentistAveDailyEndRange((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1));
            tempRow.BenchMark = benchmarkStr;

            // can't divide by zero!
            if (m_allProviders.MTD_totalDentistAvailableDays < .1m)
            {
                // Below 0.1 days the average is taken as 0 instead of being parsed, so the
                // variance becomes minus the benchmark midpoint and the row is flagged whenever
                // that midpoint is positive.
                intermediateResult = 0;
            }
            else
            {
                // The average is parsed back from its display string. A string that decimal.Parse
                // cannot read would throw here.
                intermediateResult = decimal.Parse(m_allProviders.MTD_totalDentistAverageDailyProduction);
            }

            // Money mode with decimals 2: the midpoint is rounded to cents before subtracting, so
            // a midpoint of 1,000.005 becomes 1,000.01.
            tempRow.Variance = GetVarianceString(intermediateResult,
                m_productionBenchmarks.GetDentistAveDailyBegin((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1),
                m_productionBenchmarks.GetDentistAveDailyEnd((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1), false, 2);
            variance = GetVarianceValue(intermediateResult,
                m_productionBenchmarks.GetDentistAveDailyBegin((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1),
                m_productionBenchmarks.GetDentistAveDailyEnd((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1), false, 2);

            if (variance < 0)
            {
                m_footnoteFlags[(int)EFootNotes.OfficeOrDrProdDown_Footnote] = true;
                tempRow.FlagIcon = m_varianceIconArray[(int)EFootNotes.OfficeOrDrProdDown_Footnote];
            }
            else
            {
                tempRow.FlagIcon = m_varianceIconArray[0];
            }

            tempRow.YTD_Actual = m_allProviders.YTD_totalDentistAverageDailyProduction;

            // The YTD benchmark for a daily average uses multiplier 1, so the YTD column shows the
            // same range as the month column.
            benchmarkStr = GetBenchMarkString(m_productionBenchmarks.GetDentistAveDailyBeginRange((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1),
                m_productionBenchmarks.GetDentistAveDailyEndRange((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1));
            tempRow.YTD_BenchMark = benchmarkStr;

            // can't divide by zero!
            if (m_allProviders.YTD_totalDentistAvailableDays < .1m)
            {
                intermediateResult = 0;
            }
            else
            {
                // The YTD average is parsed the same way, guarded by the YTD available days.
                intermediateResult = decimal.Parse(m_allProviders.YTD_totalDentistAverageDailyProduction);
            }

            tempRow.YTD_Variance = GetVarianceString(intermediateResult,
                m_productionBenchmarks.GetDentistAveDailyBegin((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1),
                m_productionBenchmarks.GetDentistAveDailyEnd((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1), false, 2);
            variance = GetVarianceValue(intermediateResult,
                m_productionBenchmarks.GetDentistAveDailyBegin((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1),
                m_productionBenchmarks.GetDentistAveDailyEnd((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1), false, 2);

            if (variance < 0)
            {
                m_footnoteFlags[(int)EFootNotes.OfficeOrDrProdDown_Footnote] = true;
                tempRow.YTD_FlagIcon = m_varianceIconArray[(int)EFootNotes.OfficeOrDrProdDown_Footnote];
            }
            else
            {
                tempRow.YTD_FlagIcon = m_varianceIconArray[0];
            }

            // Percentage columns are cleared because this row holds an amount per day, not a share
            // of production.
            tempRow.PrevActualPercent = "";
            tempRow.ActualPercent   ="";
            tempRow.YTD_percent ="";
            tempRow.TotalID = 0;
            tempRow.RowType = ERowColumnType.RightJustified;

            AddTotPracRow(tempRow);


            // Dentist Average Hourly Production
            tempRow.TotalsTypeKey = TotalsTypeKey;
            // Hourly rows show prepared strings with no benchmark and grey fillers.
            tempRow.Name = "Dentist Average Hourly Production";
            tempRow.PrevActual = m_allProviders.MTD_prevTotalDentistAverageHourlyProductionString;
            tempRow.Actual = m_allProviders.MTD_totalDentistAverageHourlyProductionString;
            tempRow.BenchMark = "";
            tempRow.Variance = "";
            tempRow.YTD_Actual = m_allProviders.YTD_totalDentistAverageHourlyProductionString;
            tempRow.YTD_BenchMark = "";
            tempRow.YTD_Variance = "";
            tempRow.PrevActualPercent = "";
            tempRow.ActualPercent = "";
            tempRow.YTD_percent = "";
            tempRow.FlagIcon = m_varianceIconArray[11];
            tempRow.TotalID = 0;
            tempRow.YTD_FlagIcon = m_varianceIconArray[11];
            tempRow.RowType = ERowColumnType.RightJustified;

            AddTotPracRow(tempRow);

            // Dentist Unfilled Hours
            tempRow.TotalsTypeKey = TotalsTypeKey;
            // Unfilled hours use white fillers, so the unflagged cells of this block alternate
            // white and grey down the rows.
            tempRow.Name = "Dentist Unfilled Hours";
            tempRow.PrevActual = m_allProviders.MTD_prevTotalDentistUnfilledHoursString;
            tempRow.Actual = m_allProviders.MTD_totalDentistUnfilledHoursString;
            tempRow.BenchMark = "";
            tempRow.Variance = "";
            tempRow.YTD_Actual = m_allProviders.YTD_totalDentistUnfilledHoursString;
            tempRow.YTD_BenchMark = "";
            tempRow.YTD_Variance = "";
            tempRow.PrevActualPercent = "";
            tempRow.ActualPercent = "";
            tempRow.YTD_percent = "";
            tempRow.FlagIcon = m_varianceIconArray[0];
            tempRow.TotalID = 0;
            tempRow.YTD_FlagIcon = m_varianceIconArray[0];
            tempRow.RowType = ERowColumnType.RightJustified;
            
            AddTotPracRow(tempRow);
        }

        /// <summary>
        /// Mirror of the dentist block for hygienists: six rows with the hygiene production
        /// footnote. The hygienist average daily variance uses decimals 0, where the dentist block
        /// passes 2.
        /// </summary>
        private void FormatProductionHygienistTotals(int TotalsTypeKey, EOuterSectionKey OuterSectionKey)
        {
            string benchmarkStr;
            decimal variance;
            decimal intermediateResult  = 0;
            AddTotalsType(TotalsTypeKey, "Hygienist Totals", (int)OuterSectionKey);
            RowData tempRow = new RowData();

            // Hygienist Production

            tempRow.TotalsTypeKey = TotalsTypeKey;
            tempRow.Name = "Hygienist Production";
            tempRow.PrevActual = Utilities.GetMoneyString(m_allProviders.ProductionData.MTD_prevTotalHygienistProduction, true);
            tempRow.Actual = Utilities.GetMoneyString(m_allProviders.ProductionData.MTD_totalHygienistProduction, true);

            benchmarkStr = GetBenchMarkString(m_productionBenchmarks.GetHygienistTotalProductionBeginRange((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1),
                m_productionBenchmarks.GetHygienistTotalProductionEndRange((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1));
            tempRow.BenchMark = benchmarkStr;
            tempRow.Variance = GetVarianceString((decimal)m_allProviders.ProductionData.MTD_totalHygienistProduction_percent,
                m_productionBenchmarks.GetHygienistTotalProductionBegin((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1),
                m_productionBenchmarks.GetHygienistTotalProductionEnd((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1), true);

            // A hygienist share below the midpoint raises the hygiene production footnote.
            variance = GetVarianceValue((decimal)m_allProviders.ProductionData.MTD_totalHygienistProduction_percent,
                m_productionBenchmarks.GetHygienistTotalProductionBegin((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1),
                m_productionBenchmarks.GetHygienistTotalProductionEnd((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1), true, 0);

            if (variance < 0)
            {
                m_footnoteFlags[(int)EFootNotes.HygieneProdDown_Footnote] = true;
                tempRow.FlagIcon = m_varianceIconArray[(int)EFootNotes.HygieneProdDown_Footnote];
            }
            else
            {
                tempRow.FlagIcon = m_varianceIconArray[0];
            }

            tempRow.YTD_Actual = Utilities.GetMoneyString(m_allProviders.ProductionData.YTD_totalHygienistProduction, true);

            benchmarkStr = GetBenchMarkString(m_productionBenchmarks.GetHygienistTotalProductionBeginRange((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, m_databaseData.YTD_Multiplier),
                m_productionBenchmarks.GetHygienistTotalProductionEndRange((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, m_databaseData.YTD_Multiplier));
            tempRow.YTD_BenchMark = benchmarkStr;
            tempRow.YTD_Variance = GetVarianceString((decimal)m_allProviders.ProductionData.YTD_totalHygienistProduction_percent,
                m_productionBenchmarks.GetHygienistTotalProductionBegin((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, m_databaseData.YTD_Multiplier),
                m_productionBenchmarks.GetHygienistTotalProductionEnd((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, m_databaseData.YTD_Multiplier), true);
            tempRow.PrevActualPercent = m_allProviders.ProductionData.MTD_prevTotalHygienistProduction_percent.ToString() + "%";
            tempRow.ActualPercent = m_allProviders.ProductionData.MTD_totalHygienistProduction_percent.ToString() + "%";
            tempRow.YTD_percent = m_allProviders.ProductionData.YTD_totalHygienistProduction_percent.ToString() + "%";
            tempRow.TotalID = 0;

            variance = GetVarianceValue((decimal)m_allProviders.ProductionData.YTD_totalHygienistProduction_percent,
                m_productionBenchmarks.GetHygienistTotalProductionBegin((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, m_databaseData.YTD_Multiplier),
                m_productionBenchmarks.GetHygienistTotalProductionEnd((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, m_databaseData.YTD_Multiplier), true, 0);

            if (variance < 0)
            {
                m_footnoteFlags[(int)EFootNotes.HygieneProdDown_Footnote] = true;
                tempRow.YTD_FlagIcon = m_varianceIconArray[(int)EFootNotes.HygieneProdDown_Footnote];
            }
            else
            {
                tempRow.YTD_FlagIcon = m_varianceIconArray[0];
            }

            tempRow.RowType = ERowColumnType.RightJustifiedItalic;
            AddTotPracRow(tempRow);

            // # of hygienist production days
            tempRow.TotalsTypeKey = TotalsTypeKey;
            tempRow.Name = "# of Hygienist Production Days";
            tempRow.PrevActual = Utilities.GetMoneyString(m_allProviders.MTD_prevTotalHygienistAvailableDays, true);
            tempRow.Actual = Utilities.GetMoneyString(m_allProviders.MTD_totalHygienistAvailableDays, true);
            tempRow.BenchMark = "";
            tempRow.Variance = "";
            tempRow.YTD_Actual = Utilities.GetMoneyString(m_allProviders.YTD_totalHygienistAvailableDays, true);
            tempRow.YTD_BenchMark = "";
            tempRow.YTD_Variance = "";
            tempRow.PrevActualPercent = "";
            tempRow.ActualPercent = "";
            tempRow.YTD_percent = "";
            tempRow.FlagIcon = m_varianceIconArray[11];  //medium gray flag
            tempRow.TotalID = 0;
            tempRow.YTD_FlagIcon = m_varianceIconArray[11];
            tempRow.RowType = ERowColumnType.RightJustified;

            AddTotPracRow(tempRow);

            // hygienist average daily production

            tempRow.TotalsTypeKey = TotalsTypeKey;
            tempRow.Name = "Hygienist Average Daily Production";
            tempRow.PrevActual = m_allProviders.MTD_prevTotalHygienistAverageDailyProduction;
            // Hygienist average daily production also comes in as a prepared string.
            tempRow.Actual = m_allProviders.MTD_totalHygienistAverageDailyProduction;

            benchmarkStr = GetBenchMarkString(m_productionBenchmarks.GetHygienistAveDailyBeginRange((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1),
                m_productionBenchmarks.GetHygienistAveDailyEndRange((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1));
            tempRow.BenchMark = benchmarkStr;

            // can't divide by zero!
            if (m_allProviders.MTD_totalHygienistAvailableDays < .1m)
            {
                intermediateResult = 0;
            }
            else
            {
                // decimal.Parse uses the current culture, so the average string must be in that
                // culture's number format.
                intermediateResult = decimal.Parse(m_allProviders.MTD_totalHygienistAverageDailyProduction);
            }

            // The four-argument overload passes decimals 0, so the midpoint is rounded to a whole
            // amount; for example 250.5 becomes 251.
            tempRow.Variance = GetVarianceString(intermediateResult,
                m_productionBenchmarks.GetHygienistAveDailyBegin((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1),
                m_productionBenchmarks.GetHygienistAveDailyEnd((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1), false);
            variance = GetVarianceValue(intermediateResult,
                m_productionBenchmarks.GetHygienistAveDailyBegin((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1),
                m_productionBenchmarks.GetHygienistAveDailyEnd((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1), false, 0);

            if (variance < 0)
            {
                m_footnoteFlags[(int)EFootNotes.HygieneProdDown_Footnote] = true;
                tempRow.FlagIcon = m_varianceIconArray[(int)EFootNotes.HygieneProdDown_Footnote];
            }
            else
            {
                tempRow.FlagIcon = m_varianceIconArray[0];
            }

            tempRow.YTD_Actual = m_allProviders.YTD_totalHygienistAverageDailyProduction;

            // Multiplier 1 again for the YTD daily average benchmark.
            benchmarkStr = GetBenchMarkString(m_productionBenchmarks.GetHygienistAveDailyBeginRange((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1),
                m_productionBenchmarks.GetHygienistAveDailyEndRange((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1));
            tempRow.YTD_BenchMark = benchmarkStr;

            // can't divide by zero!
            if (m_allProviders.YTD_totalHygienistAvailableDays < .1m)
            {
                intermediateResult = 0;
            }
            else
            {
                intermediateResult = decimal.Parse(m_allProviders.YTD_totalHygienistAverageDailyProduction);
            }

            tempRow.YTD_Variance = GetVarianceString(intermediateResult,
                m_productionBenchmarks.GetHygienistAveDailyBegin((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1),
                m_productionBenchmarks.GetHygienistAveDailyEnd((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1), false);
            variance = GetVarianceValue(intermediateResult,
                m_productionBenchmarks.GetHygienistAveDailyBegin((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1),
                m_productionBenchmarks.GetHygienistAveDailyEnd((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1), false, 0);

            if (variance < 0)
            {
                m_footnoteFlags[(int)EFootNotes.HygieneProdDown_Footnote] = true;
                tempRow.YTD_FlagIcon = m_varianceIconArray[(int)EFootNotes.HygieneProdDown_Footnote];
            }
            else
            {
                tempRow.YTD_FlagIcon = m_varianceIconArray[0];
            }

            tempRow.PrevActualPercent = "";
            tempRow.ActualPercent = "";
            tempRow.YTD_percent = "";
            tempRow.TotalID = 0;
            tempRow.RowType = ERowColumnType.RightJustified;

            AddTotPracRow(tempRow);

            // Hygienist Average Hourly Production
            tempRow.TotalsTypeKey = TotalsTypeKey;
            // Hourly figures are shown without a benchmark.
            tempRow.Name = "Hygienist Average Hourly Production";
            tempRow.PrevActual = m_allProviders.MTD_prevTotalHygienistAverageHourlyProductionString;
            tempRow.Actual = m_allProviders.MTD_totalHygienistAverageHourlyProductionString;
            tempRow.BenchMark = "";
            tempRow.Variance = "";
            tempRow.YTD_Actual = m_allProviders.YTD_totalHygienistAverageHourlyProductionString;
            tempRow.YTD_BenchMark = "";
            tempRow.YTD_Variance = "";
            tempRow.PrevActualPercent = "";
            tempRow.ActualPercent = "";
            tempRow.YTD_percent = "";
            tempRow.FlagIcon = m_varianceIconArray[11];
            tempRow.TotalID = 0;
            tempRow.YTD_FlagIcon = m_varianceIconArray[11];
            tempRow.RowType = ERowColumnType.RightJustified;

            AddTotPracRow(tempRow);

            // Hygienist Unfilled Hours
            tempRow.TotalsTypeKey = TotalsTypeKey;
            // Unfilled hours close the block with white fillers.
            tempRow.Name = "Hygienist Unfilled Hours";
            tempRow.PrevActual = m_allProviders.MTD_prevTotalHygienistUnfilledHoursString;
            tempRow.Actual = m_allProviders.MTD_totalHygienistUnfilledHoursString;
            tempRow.BenchMark = "";
            tempRow.Variance = "";
            tempRow.YTD_Actual = m_allProviders.YTD_totalHygienistUnfilledHoursString;
            tempRow.YTD_BenchMark = "";
            tempRow.YTD_Variance = "";
            tempRow.PrevActualPercent = "";
            tempRow.ActualPercent = "";
            tempRow.YTD_percent = "";
            tempRow.FlagIcon = m_varianceIconArray[0];
            tempRow.TotalID = 0;
            tempRow.YTD_FlagIcon = m_varianceIconArray[0];
            tempRow.RowType = ERowColumnType.RightJustified;

            AddTotPracRow(tempRow);
        }

        /// <summary>
        /// Writes the production section header and the Practice Totals block of seven rows. The
        /// production, average daily and average hourly rows compare amounts with ranges scaled by
        /// the active patient base and can raise the total office production footnote.
        /// </summary>
        private void FormatProductionPracticeTotals(string sectionName, int TotalsTypeKey, EOuterSectionKey OuterSectionKey)
        {
            string benchmarkStr;
            decimal variance;
            decimal intermediateResult = 0;

            // Header data for the outer section; AddSectionData copies each field into the
            // SectionData table.
            SectionData tempSectionData = new SectionData();

            tempSectionData.SectionKey = (int)OuterSectionKey;

            // Section title: the caption, " as of ", and the as-of date in MM/dd/yyyy form.
            tempSectionData.SectionName = sectionName + " as of " + DateUtilities.DateToString(m_databaseData.m_asOfDate, "MM/dd/yyyy");
            // Active patient count shown with group separators and no decimals; the same count
            // scales the production benchmarks.
            tempSectionData.ActivePatBase = m_databaseData.m_numActivePatientBaseByLastVisit.ToString("#,0");
            tempSectionData.MTDstring = "";
            tempSectionData.YTDstring = "";
            // SectionType 0 is shared with the continuing care visits and new patient headers;
            // collections uses 1 and the four-month tables use 2.
            tempSectionData.SectionType = 0;
            // Column captions: previous month, MTD of this month, benchmark, variance, and YTD up
            // to the as-of month.
            tempSectionData.PrevActual = DateUtilities.DateToString(m_databaseData.m_firstDayOfPreviousMonth, "MMM yy");
            tempSectionData.Actual = "MTD " + DateUtilities.DateToString(m_databaseData.m_firstDayOfThisMonth, "MMM yy");
            tempSectionData.Benchmark = "Benchmark";
            tempSectionData.Variance = "Variance";
            tempSectionData.YTDActual = "YTD " + DateUtilities.DateToString(m_databaseData.m_asOfDate, "MMM yy");
            tempSectionData.YTDBenchmark = "Benchmark";
            tempSectionData.YTDVariance = "Variance";

            AddSectionData(tempSectionData);

            // add to the totalstype
            AddTotalsType(TotalsTypeKey, "Practice Totals", (int)OuterSectionKey);

            // This RowData is reused for all rows of the practice block.
            RowData tempRow = new RowData();

            tempRow.TotalsTypeKey = TotalsTypeKey;
            tempRow.Name = "Production";
            tempRow.PrevActual = Utilities.GetMoneyString(m_allProviders.ProductionData.MTD_prevTotalProduction, true);
            tempRow.Actual = Utilities.GetMoneyString(m_allProviders.ProductionData.MTD_totalProduction, true);

            benchmarkStr = GetBenchMarkString(m_productionBenchmarks.GetPracticeTotalProductionBeginRange((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1),
                m_productionBenchmarks.GetPracticeTotalProductionEndRange((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1));
            tempRow.BenchMark = benchmarkStr;
            // Money mode: actual production minus the midpoint, which the four-argument overload
            // rounds to a whole amount.
            tempRow.Variance = GetVarianceString(m_allProviders.ProductionData.MTD_totalProduction,
                m_productionBenchmarks.GetPracticeTotalProductionBegin((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1),
                m_productionBenchmarks.GetPracticeTotalProductionEnd((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1), false);
            tempRow.YTD_Actual = Utilities.GetMoneyString(m_allProviders.ProductionData.YTD_totalProduction, true);

            benchmarkStr = GetBenchMarkString(m_productionBenchmarks.GetPracticeTotalProductionBeginRange((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, m_databaseData.YTD_Multiplier),
                m_productionBenchmarks.GetPracticeTotalProductionEndRange((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, m_databaseData.YTD_Multiplier));
            tempRow.YTD_BenchMark = benchmarkStr;
            // YTD production is compared with the range scaled by YTD_Multiplier.
            tempRow.YTD_Variance = GetVarianceString(m_allProviders.ProductionData.YTD_totalProduction,
                m_productionBenchmarks.GetPracticeTotalProductionBegin((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, m_databaseData.YTD_Multiplier),
                m_productionBenchmarks.GetPracticeTotalProductionEnd((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, m_databaseData.YTD_Multiplier), false);

            // Practice production is the base for all percentages, so it shows 100%, or 0% when
            // there was no production.
            if (m_allProviders.ProductionData.MTD_prevTotalProduction == 0)
            {
                tempRow.PrevActualPercent = "0%";
            }
            else
            {
                tempRow.PrevActualPercent = "100%";
            }

            if (m_allProviders.ProductionData.MTD_totalProduction == 0)
            {
                tempRow.ActualPercent = "0%";
            }
            else
            {
                tempRow.ActualPercent = "100%";
            }

            if (m_allProviders.ProductionData.YTD_totalProduction == 0)
            {
                tempRow.YTD_percent = "0%";
            }
            else
            {
                tempRow.YTD_percent = "100%";
            }

            // Same money-mode comparison as the text, with decimals 0, so the flag and the printed
            // sign agree.
            variance = GetVarianceValue(m_allProviders.ProductionData.MTD_totalProduction,
                m_productionBenchmarks.GetPracticeTotalProductionBegin((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1),
                m_productionBenchmarks.GetPracticeTotalProductionEnd((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1), false, 0);

            if (variance < 0)
            {
                m_footnoteFlags[(int)EFootNotes.TotalOfficeProdDown_Footnote] = true;
                tempRow.FlagIcon = m_varianceIconArray[(int)EFootNotes.TotalOfficeProdDown_Footnote];
            }
            else
            {
                tempRow.FlagIcon = m_varianceIconArray[0];
            }

            tempRow.TotalID = 0;

            variance = GetVarianceValue(m_allProviders.ProductionData.YTD_totalProduction,
                m_productionBenchmarks.GetPracticeTotalProductionBegin((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, m_databaseData.YTD_Multiplier),
                m_productionBenchmarks.GetPracticeTotalProductionEnd((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, m_databaseData.YTD_Multiplier), false, 0);

            if (variance < 0)
            {
                m_footnoteFlags[(int)EFootNotes.TotalOfficeProdDown_Footnote] = true;
                tempRow.YTD_FlagIcon = m_varianceIconArray[(int)EFootNotes.TotalOfficeProdDown_Footnote];
            }
            else
            {
                tempRow.YTD_FlagIcon = m_varianceIconArray[0];
            }

            tempRow.RowType = ERowColumnType.RightJustified;

            AddTotPracRow(tempRow);

            // Reuses the RowData; every displayed field is reassigned below.
            tempRow.TotalsTypeKey = TotalsTypeKey;
            tempRow.Name = "Adjustments to Production";
            tempRow.PrevActual = Utilities.GetMoneyString(m_allProviders.ProductionData.MTD_prevProductionAdjustments, true);
            tempRow.Actual = Utilities.GetMoneyString(m_allProviders.ProductionData.MTD_productionAdjustments, true);
            tempRow.BenchMark = "";
            tempRow.Variance = "";
            tempRow.YTD_Actual = Utilities.GetMoneyString(m_allProviders.ProductionData.YTD_productionAdjustments, true);
            tempRow.YTD_BenchMark = "";
            tempRow.YTD_Variance = "";
            tempRow.PrevActualPercent = "";
            tempRow.ActualPercent = "";
            tempRow.YTD_percent = "";
            // The adjustments row is shaded grey and has no benchmark.
            tempRow.FlagIcon = m_varianceIconArray[11];
            tempRow.TotalID = 0;
            tempRow.YTD_FlagIcon = m_varianceIconArray[11];
            tempRow.RowType = ERowColumnType.RightJustified;

            AddTotPracRow(tempRow);

            tempRow.TotalsTypeKey = TotalsTypeKey;
            // Adjusted production uses MTD_actualAdjustedProduction and white fillers.
            tempRow.Name = "Adjusted Production";
            tempRow.PrevActual = Utilities.GetMoneyString(m_allProviders.ProductionData.MTD_prevAdjustedProduction, true);
            tempRow.Actual = Utilities.GetMoneyString(m_allProviders.ProductionData.MTD_actualAdjustedProduction, true);
            tempRow.BenchMark = "";
            tempRow.Variance = "";
            tempRow.YTD_Actual = Utilities.GetMoneyString(m_allProviders.ProductionData.YTD_actualAdjustedProduction, true);
            tempRow.YTD_BenchMark = "";
            tempRow.YTD_Variance = "";
            tempRow.PrevActualPercent = "";
            tempRow.ActualPercent = "";
            tempRow.YTD_percent = "";
            tempRow.FlagIcon = m_varianceIconArray[0];
            tempRow.TotalID = 0;
            tempRow.YTD_FlagIcon = m_varianceIconArray[0];
            tempRow.RowType = ERowColumnType.RightJustified;

            AddTotPracRow(tempRow);

            tempRow.TotalsTypeKey = TotalsTypeKey;
            // Provider days reuse the dentist available-day totals, the same figures the dentist
            // block prints.
            tempRow.Name = "# of Provider Production Days";
            tempRow.PrevActual = Utilities.GetMoneyString(m_allProviders.MTD_prevTotalDentistAvailableDays, true);
            tempRow.Actual = Utilities.GetMoneyString(m_allProviders.MTD_totalDentistAvailableDays, true);
            tempRow.BenchMark = "";
            tempRow.Variance = "";
            tempRow.YTD_Actual = Utilities.GetMoneyString(m_allProviders.YTD_totalDentistAvailableDays, true);
            tempRow.YTD_BenchMark = "";
            tempRow.YTD_Variance = "";
            tempRow.PrevActualPercent = "";
            tempRow.ActualPercent = "";
            tempRow.YTD_percent = "";
            tempRow.FlagIcon = m_varianceIconArray[11];                     // medium gray flag
            tempRow.TotalID = 0;
            tempRow.YTD_FlagIcon = m_varianceIconArray[11];
            tempRow.RowType = ERowColumnType.RightJustified;

            AddTotPracRow(tempRow);

            // practice's average daily production

            tempRow.TotalsTypeKey = TotalsTypeKey;
            // Practice daily average; its parse is guarded by the dentist available days, the same
            // figure shown as provider days.
            tempRow.Name = "Average Daily Production";
            tempRow.PrevActual = m_allProviders.MTD_prevTotalAverageDailyProduction;
            tempRow.Actual = m_allProviders.MTD_totalAverageDailyProduction;

            benchmarkStr = GetBenchMarkString(m_productionBenchmarks.GetPracticeAveDailyBeginRange((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1),
                m_productionBenchmarks.GetPracticeAveDailyEndRange((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1));
            tempRow.BenchMark = benchmarkStr;

            // can't divide by zero!
            if (m_allProviders.MTD_totalDentistAvailableDays < .1m)
            {
                intermediateResult = 0;
            }
            else
            {
                // Parsed from the display string, so its format must be one decimal.Parse accepts.
                intermediateResult = decimal.Parse(m_allProviders.MTD_totalAverageDailyProduction);
            }

            tempRow.Variance = GetVarianceString(intermediateResult,
                m_productionBenchmarks.GetPracticeAveDailyBegin((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1),
                m_productionBenchmarks.GetPracticeAveDailyEnd((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1), false);
            variance = GetVarianceValue(intermediateResult,
                m_productionBenchmarks.GetPracticeAveDailyBegin((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1),
                m_productionBenchmarks.GetPracticeAveDailyEnd((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1), false, 0);

            if (variance < 0)
            {
                m_footnoteFlags[(int)EFootNotes.TotalOfficeProdDown_Footnote] = true;
                tempRow.FlagIcon = m_varianceIconArray[(int)EFootNotes.TotalOfficeProdDown_Footnote];
            }
            else
            {
                tempRow.FlagIcon = m_varianceIconArray[0];
            }

            tempRow.YTD_Actual = m_allProviders.YTD_totalAverageDailyProduction;

            // The YTD benchmark for the daily average again uses multiplier 1.
            benchmarkStr = GetBenchMarkString(m_productionBenchmarks.GetPracticeAveDailyBeginRange((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1),
                m_productionBenchmarks.GetPracticeAveDailyEndRange((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1));
            tempRow.YTD_BenchMark = benchmarkStr;

            // can't divide by zero!
            if (m_allProviders.YTD_totalDentistAvailableDays < .1m)
            {
                intermediateResult = 0;
            }
            else
            {
                intermediateResult = decimal.Parse(m_allProviders.YTD_totalAverageDailyProduction);
            }

            tempRow.YTD_Variance = GetVarianceString(intermediateResult,
                m_productionBenchmarks.GetPracticeAveDailyBegin((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1),
                m_productionBenchmarks.GetPracticeAveDailyEnd((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1), false);
            tempRow.PrevActualPercent = "";
            tempRow.ActualPercent = "";
            tempRow.YTD_percent = "";
            tempRow.TotalID = 0;
            variance = GetVarianceValue(intermediateResult,
                m_productionBenchmarks.GetPracticeAveDailyBegin((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1),
                m_productionBenchmarks.GetPracticeAveDailyEnd((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1), false, 0);

            if (variance < 0)
            {
                m_footnoteFlags[(int)EFootNotes.TotalOfficeProdDown_Footnote] = true;
                tempRow.YTD_FlagIcon = m_varianceIconArray[(int)EFootNotes.TotalOfficeProdDown_Footnote];
            }
            else
            {
                tempRow.YTD_FlagIcon = m_varianceIconArray[0];
            }

            tempRow.RowType = ERowColumnType.RightJustified;

            AddTotPracRow(tempRow);

            // practice's average hourly production
            tempRow.TotalsTypeKey = TotalsTypeKey;
            // Practice hourly average; unlike the dentist and hygienist hourly rows it has a
            // benchmark and can raise the total office footnote.
            tempRow.Name = "Average Hourly Production";
            tempRow.PrevActual = m_allProviders.MTD_prevTotalAverageHourlyProductionString;
            tempRow.Actual = m_allProviders.MTD_totalAverageHourlyProductionString;

            benchmarkStr = GetBenchMarkString(m_productionBenchmarks.GetPracticeAveHourlyBeginRange((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1),
                m_productionBenchmarks.GetPracticeAveHourlyEndRange((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1));
            tempRow.BenchMark = benchmarkStr;

            // can't divide by zero!
            if (m_allProviders.MTD_totalDentistAvailableTime < .1m)
            {
                intermediateResult = 0;
            }
            else
            {
                // The parse is guarded by MTD_totalDentistAvailableTime rather than by days.
                intermediateResult = decimal.Parse(m_allProviders.MTD_totalAverageHourlyProductionString);
            }

            tempRow.Variance = GetVarianceString(intermediateResult,
                m_productionBenchmarks.GetPracticeAveHourlyBegin((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1),
                m_productionBenchmarks.GetPracticeAveHourlyEnd((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1), false);
            variance = GetVarianceValue(intermediateResult,
                m_productionBenchmarks.GetPracticeAveHourlyBegin((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1),
                m_productionBenchmarks.GetPracticeAveHourlyEnd((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1), false, 0);

            if (variance < 0)
            {
                m_footnoteFlags[(int)EFootNotes.TotalOfficeProdDown_Footnote] = true;
                tempRow.FlagIcon = m_varianceIconArray[(int)EFootNotes.TotalOfficeProdDown_Footnote];
            }
            else
            {
                // An unflagged hourly cell is grey, keeping this row shaded.
                tempRow.FlagIcon = m_varianceIconArray[11];
            }

            tempRow.YTD_Actual = m_allProviders.YTD_totalAverageHourlyProductionString;

            benchmarkStr = GetBenchMarkString(m_productionBenchmarks.GetPracticeAveHourlyBeginRange((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1),
                m_productionBenchmarks.GetPracticeAveHourlyEndRange((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1));
            tempRow.YTD_BenchMark = benchmarkStr;

            // can't divide by zero!
            if (m_allProviders.YTD_totalDentistAvailableTime < .1m)
            {
                intermediateResult = 0;
            }
            else
            {
                intermediateResult = decimal.Parse(m_allProviders.YTD_totalAverageHourlyProductionString);
            }

            tempRow.YTD_Variance = GetVarianceString(intermediateResult,
                m_productionBenchmarks.GetPracticeAveHourlyBegin((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1),
                m_productionBenchmarks.GetPracticeAveHourlyEnd((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1), false);
            tempRow.PrevActualPercent = "";
            tempRow.ActualPercent = "";
            tempRow.YTD_percent = "";
            tempRow.TotalID = 0;
            variance = GetVarianceValue(intermediateResult,
                m_productionBenchmarks.GetPracticeAveHourlyBegin((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1),
                m_productionBenchmarks.GetPracticeAveHourlyEnd((decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1), false, 0);

            if (variance < 0)
            {
                m_footnoteFlags[(int)EFootNotes.TotalOfficeProdDown_Footnote] = true;
                tempRow.YTD_FlagIcon = m_varianceIconArray[(int)EFootNotes.TotalOfficeProdDown_Footnote];
            }
            else
            {
                tempRow.YTD_FlagIcon = m_varianceIconArray[11];
            }

            tempRow.RowType = ERowColumnType.RightJustified;

            AddTotPracRow(tempRow);
        }

        /// <summary>
        /// Writes the continuing care visits header and one CC Visits block of three rows. Only the
        /// first row has a benchmark, and only its MTD value can raise the low compliance footnote.
        /// </summary>
        private void FormatContinuingCare(string sectionName, int totTypeKey, EOuterSectionKey OuterSectionKey)
        {
            // This method uses only the key it receives; FormatData increments the key before the
            // due table.
            int tempTotTypeKey = totTypeKey;
            SectionData tempSectionData = new SectionData();

            tempSectionData.SectionKey = (int)OuterSectionKey;

            tempSectionData.SectionName = sectionName + " as of " + DateUtilities.DateToString(m_databaseData.m_asOfDate, "MM/dd/yyyy");
            tempSectionData.ActivePatBase = m_databaseData.m_numActivePatientBaseByLastVisit.ToString("#,0");
            tempSectionData.MTDstring = "";
            tempSectionData.YTDstring = "";
            tempSectionData.SectionType = 0;
            tempSectionData.PrevActual = DateUtilities.DateToString(m_databaseData.m_firstDayOfPreviousMonth, "MMM yy");
            tempSectionData.Actual = "MTD " + DateUtilities.DateToString(m_databaseData.m_firstDayOfThisMonth, "MMM yy");
            tempSectionData.Benchmark = "Benchmark";
            tempSectionData.Variance = "Variance";
            tempSectionData.YTDActual = "YTD " + DateUtilities.DateToString(m_databaseData.m_asOfDate, "MMM yy");
            // YTD benchmark and variance captions are blank because no row in this block has a YTD
            // comparison.
            tempSectionData.YTDBenchmark = "";
            tempSectionData.YTDVariance = "";

            AddSectionData(tempSectionData);

            // add to the totalstype -- 
            AddTotalsType(tempTotTypeKey, "CC Visits", (int)OuterSectionKey);

            RowData tempRow = new RowData();

            tempRow.TotalsTypeKey = tempTotTypeKey;
            // This row has only a current value: no previous month and no YTD.
            tempRow.Name = "Patients with CC Visit within last " + m_databaseData.CC_VisitSpan + " months";
            tempRow.PrevActual = "";
            // Count of patients with a visit within the span, shown with group separators.
            tempRow.Actual = m_databaseData.Patient_Data.MTD_patientsWithCCVisitWithinVisitSpan.ToString("#,0");

            // benchmark
            string benchmarkStr = GetBenchMarkString(m_otherBenchmarks.GetPatConCareBeginRange(), m_otherBenchmarks.GetPatConCareEndRange());
            // Fixed range from OtherBenchmarks, not scaled by the patient base.
            tempRow.BenchMark = benchmarkStr;
            // The compliance percent is checked against Pat_ConCare_CCL/CCH as a fraction range;
            // falling below it flags low continuing care compliance.
            tempRow.Variance = GetVarianceString(m_databaseData.Patient_Data.MTD_percentOfPatientsWithCCVisitWithinVisitSpan, 
                m_otherBenchmarks.Pat_ConCare_CCL, m_otherBenchmarks.Pat_ConCare_CCH, true);

            // Percent mode: for ends of 0.75 and 0.85 the midpoint is 80.00, so 76 percent
            // compliance gives -4 and raises the footnote.
            decimal variance = GetVarianceValue(m_databaseData.Patient_Data.MTD_percentOfPatientsWithCCVisitWithinVisitSpan,
                m_otherBenchmarks.Pat_ConCare_CCL, m_otherBenchmarks.Pat_ConCare_CCH, true, 0);

            if (variance < 0)
            {
                m_footnoteFlags[(int)EFootNotes.LowContCareComplianceRate_Footnote] = true;
                tempRow.FlagIcon = m_varianceIconArray[(int)EFootNotes.LowContCareComplianceRate_Footnote];
            }
            else
            {
                tempRow.FlagIcon = m_varianceIconArray[0];
            }

            tempRow.YTD_Actual = "";
            tempRow.YTD_BenchMark = "";
            tempRow.YTD_Variance = "";
            tempRow.PrevActualPercent = "";
            // The percentage appears only in the MTD column.
            tempRow.ActualPercent = m_databaseData.Patient_Data.MTD_percentOfPatientsWithCCVisitWithinVisitSpan.ToString() + "%";
            tempRow.YTD_percent = "";
            tempRow.TotalID = 0;
            tempRow.YTD_FlagIcon = m_varianceIconArray[0];  // no YTD for this item
            // All three rows of this block use the TwoMonthYTDShort layout.
            tempRow.RowType = ERowColumnType.TwoMonthYTDShort;

            AddTotPracRow(tempRow);

            tempRow = new RowData();
            
            tempRow.TotalsTypeKey = tempTotTypeKey;
            tempRow.Name = "# of CC Patients Seen";
            // Counts of continuing care patients seen; no benchmark and grey fillers.
            tempRow.PrevActual = m_databaseData.Patient_Data.MTD_prevCCPatientsSeen.ToString("#,0");
            tempRow.Actual = m_databaseData.Patient_Data.MTD_ccPatientsSeen.ToString("#,0");
            tempRow.BenchMark = "";
            tempRow.Variance = "";
            tempRow.YTD_Actual = m_databaseData.Patient_Data.YTD_ccPatientsSeen.ToString("#,0");
            tempRow.YTD_BenchMark = "";
            tempRow.YTD_Variance = "";
            tempRow.PrevActualPercent = "";
            tempRow.ActualPercent = "";
            tempRow.YTD_percent = "";
            tempRow.FlagIcon = m_varianceIconArray[11];  
            tempRow.TotalID = 0;
            tempRow.YTD_FlagIcon = m_varianceIconArray[11];
            tempRow.RowType = ERowColumnType.TwoMonthYTDShort;

            AddTotPracRow(tempRow);

            tempRow = new RowData();
            
            tempRow.TotalsTypeKey = tempTotTypeKey;
            tempRow.Name = "# of Patients Seen with Appt Scheduled";
            tempRow.PrevActual = m_databaseData.Patient_Data.MTD_prevPatientsSeenWithAppt.ToString("#,0");
            tempRow.Actual = m_databaseData.Patient_Data.MTD_patientsSeenWithAppt.ToString("#,0");
            tempRow.BenchMark = "";
            tempRow.Variance = "";
            tempRow.YTD_Actual = m_databaseData.Patient_Data.YTD_patientsSeenWithAppt.ToString("#,0");
            tempRow.YTD_BenchMark = "";
            tempRow.YTD_Variance = "";
            // Percentages of continuing care patients seen who had an appointment scheduled, one
            // per period.
            tempRow.PrevActualPercent = m_databaseData.Patient_Data.MTD_prevPatientsSeenWithApptPercentOfCCPatientsSeen.ToString() + "%";
            
            tempRow.ActualPercent = m_databaseData.Patient_Data.MTD_patientsSeenWithApptPercentOfCCPatientsSeen.ToString() + "%";
            tempRow.YTD_percent = m_databaseData.Patient_Data.YTD_patientsSeenWithApptPercentOfCCPatientsSeen.ToString() + "%";
            // White fillers, so when the first row is not flagged the three rows read white, grey,
            // white.
            tempRow.FlagIcon = m_varianceIconArray[0];
            tempRow.TotalID = 0;
            tempRow.YTD_FlagIcon = m_varianceIconArray[0];
            tempRow.RowType = ERowColumnType.TwoMonthYTDShort;

            AddTotPracRow(tempRow);
        }

        /// <summary>
        /// Header for the four-column "due" table: prior overdue, last month, this month and next
        /// month. SectionType 2 relabels the Benchmark and YTD columns as month captions.
        /// </summary>
        private void FormatContinuingCareDue(string sectionName, int totTypeKey, EOuterSectionKey OuterSectionKey)
        {
            // Uses only the key it receives, for one CC Due block of two rows under its own outer
            // section.
            int tempTotTypeKey = totTypeKey;
            SectionData tempSectionData = new SectionData();

            tempSectionData.SectionKey = (int)OuterSectionKey;

            // SectionName and ActivePatBase are not assigned, so this header keeps SectionData's
            // initial values for them.
            tempSectionData.MTDstring = "";
            tempSectionData.YTDstring = "";
            tempSectionData.SectionType = 2;

            // The first column counts patients already overdue before last month.
            tempSectionData.PrevActual = "Prior Overdue";
            tempSectionData.Actual = DateUtilities.DateToString(m_databaseData.m_firstDayOfPreviousMonth, "MMM yy");
            tempSectionData.Benchmark = DateUtilities.DateToString(m_databaseData.m_firstDayOfThisMonth, "MMM yy");
            tempSectionData.Variance = "";
            tempSectionData.YTDActual = DateUtilities.DateToString(m_databaseData.m_firstDayOfNextMonth, "MMM yy");
            tempSectionData.YTDBenchmark = "";
            tempSectionData.YTDVariance = "";

            AddSectionData(tempSectionData);

            // add to the totalstype 
            AddTotalsType(tempTotTypeKey, "CC Due", (int)OuterSectionKey);

            RowData tempRow = new RowData();
            
            tempRow.TotalsTypeKey = tempTotTypeKey;
            tempRow.Name = "# of Patients Due for CC";
            tempRow.PrevActual = m_databaseData.Patient_Data.Prior_overduePatientsDueForCC.ToString("#,0");
            // The Actual column holds last month, MTD_Next holds this month, and YTD_Actual holds
            // next month, matching the headers above.
            tempRow.Actual = m_databaseData.Patient_Data.MTD_prevPatientsDueForCC.ToString("#,0");
            tempRow.MTD_Next = m_databaseData.Patient_Data.MTD_patientsDueForCC.ToString("#,0");
            tempRow.BenchMark = "";
            tempRow.Variance = "";
            tempRow.YTD_Actual = m_databaseData.Patient_Data.NextMonth_patientsDueForCC.ToString("#,0");
            tempRow.YTD_BenchMark = "";
            tempRow.YTD_Variance = "";
            tempRow.PrevActualPercent = "";
            tempRow.ActualPercent = "";
            tempRow.YTD_percent = "";
            tempRow.FlagIcon = m_varianceIconArray[0];
            tempRow.TotalID = 0;
            tempRow.YTD_FlagIcon = m_varianceIconArray[0];
            tempRow.RowType = ERowColumnType.FourMonthRightJustified;

            AddTotPracRow(tempRow);

            tempRow = new RowData();

            tempRow.TotalsTypeKey = tempTotTypeKey;
            tempRow.Name = "# of Patients Due with Appt Scheduled";
            // Same four periods for patients due who also have an appointment.
            tempRow.PrevActual = m_databaseData.Patient_Data.Prior_overduePatientsDueForCCWithAppt.ToString("#,0");
            tempRow.Actual = m_databaseData.Patient_Data.MTD_prevPatientsDueForCCWithAppt.ToString("#,0");
            tempRow.MTD_Next = m_databaseData.Patient_Data.MTD_patientsDueForCCWithAppt.ToString("#,0");
            tempRow.BenchMark = "";
            tempRow.Variance = "";
            tempRow.YTD_Actual = m_databaseData.Patient_Data.NextMonth_patientsDueForCCWithAppt.ToString("#,0");
            tempRow.YTD_BenchMark = "";
            tempRow.YTD_Variance = "";
            // Four percentages, one per period; MTD_Percent carries this month's, matching
            // MTD_Next.
            tempRow.PrevActualPercent = m_databaseData.Patient_Data.Prior_overduePatientsDueWithApptPercentOfCCPatientsDue.ToString() + "%";
            tempRow.ActualPercent = m_databaseData.Patient_Data.MTD_prevPatientsDueWithApptPercentOfCCPatientsDue.ToString() + "%";
            tempRow.MTD_Percent = m_databaseData.Patient_Data.MTD_patientsDueWithApptPercentOfCCPatientsDue.ToString() + "%";
            tempRow.YTD_percent = m_databaseData.Patient_Data.NextMonth_patientsDueWithApptPercentOfCCPatientsDue.ToString() + "%";
            // Grey fillers on the second row and white on the first.
            tempRow.FlagIcon = m_varianceIconArray[11];
            tempRow.TotalID = 0;
            tempRow.YTD_FlagIcon = m_varianceIconArray[11];
            tempRow.RowType = ERowColumnType.FourMonthRightJustified;

            AddTotPracRow(tempRow);
        }

        /// <summary>
        /// Writes the new patient analysis header and one Practice Totals block of eight rows, and
        /// returns the key it received. The treatment accepted row and two referral rows compare
        /// percentages, the average potential row compares a money amount, and the marketing
        /// referral row compares a percentage too.
        /// </summary>
        private int FormatNewPatientAnalysis(string sectionName, int totTypeKey, EOuterSectionKey OuterSectionKey)
        {
            string benchmarkStr;
            int tempTotTypeKey = totTypeKey;
            SectionData tempSectionData = new SectionData();

            tempSectionData.SectionKey = (int)OuterSectionKey;

            tempSectionData.SectionName = sectionName + " as of " + DateUtilities.DateToString(m_databaseData.m_asOfDate, "MM/dd/yyyy");
            tempSectionData.ActivePatBase = m_databaseData.m_numActivePatientBaseByLastVisit.ToString("#,0");
            tempSectionData.MTDstring = "";
            tempSectionData.YTDstring = "";
            tempSectionData.SectionType = 0;
            tempSectionData.PrevActual = DateUtilities.DateToString(m_databaseData.m_firstDayOfPreviousMonth, "MMM yy");
            tempSectionData.Actual = "MTD " + DateUtilities.DateToString(m_databaseData.m_firstDayOfThisMonth, "MMM yy");
            tempSectionData.Benchmark = "Benchmark";
            tempSectionData.Variance = "Variance";
            tempSectionData.YTDActual = "YTD " + DateUtilities.DateToString(m_databaseData.m_asOfDate, "MMM yy");
            tempSectionData.YTDBenchmark = "Benchmark";
            tempSectionData.YTDVariance = "Variance";

            AddSectionData(tempSectionData);

            // add to the totalstype
            AddTotalsType(tempTotTypeKey, "Practice Totals", (int)OuterSectionKey);

            RowData tempRow = new RowData();
            
            tempRow.TotalsTypeKey = tempTotTypeKey;
            // The new patient count has no benchmark.
            tempRow.Name = "# of New Patients by First Visit";
            tempRow.PrevActual = m_databaseData.Patient_Data.MTD_prevNewPatients.ToString("#,0");
            tempRow.Actual = m_databaseData.Patient_Data.MTD_newPatients.ToString("#,0");
            tempRow.BenchMark = "";
            tempRow.Variance = "";
            tempRow.YTD_Actual = m_databaseData.Patient_Data.YTD_newPatients.ToString("#,0");
            tempRow.YTD_BenchMark = "";
            tempRow.YTD_Variance = "";
            tempRow.PrevActualPercent = "";
            tempRow.ActualPercent = "";
            tempRow.YTD_percent = "";
            tempRow.FlagIcon = m_varianceIconArray[0];
            tempRow.TotalID = 0;
            tempRow.YTD_FlagIcon = m_varianceIconArray[0];
            tempRow.RowType = ERowColumnType.RightJustified;

            AddTotPracRow(tempRow);

            tempRow = new RowData();

            tempRow.TotalsTypeKey = tempTotTypeKey;
            // Treatment diagnosed for new patients; grey fillers and no benchmark.
            tempRow.Name = "Tx Amount Diagnosed, New Patients";
            tempRow.PrevActual = Utilities.GetMoneyString(m_databaseData.Patient_Data.MTD_prevAmountOfTxDiagnosedForNewPatients, true);
            tempRow.Actual = Utilities.GetMoneyString(m_databaseData.Patient_Data.MTD_amountOfTxDiagnosedForNewPatients, true);
            tempRow.BenchMark = "";
            tempRow.Variance = "";
            tempRow.YTD_Actual = Utilities.GetMoneyString(m_databaseData.Patient_Data.YTD_amountOfTxDiagnosedForNewPatients, true);
            tempRow.YTD_BenchMark = "";
            tempRow.YTD_Variance = "";
            tempRow.PrevActualPercent = "";
            tempRow.ActualPercent = "";
            tempRow.YTD_percent = "";
            tempRow.FlagIcon = m_varianceIconArray[11];
            tempRow.TotalID = 0;
            tempRow.YTD_FlagIcon = m_varianceIconArray[11];
            tempRow.RowType = ERowColumnType.RightJustified;

            AddTotPracRow(tempRow);

            tempRow = new RowData();

            tempRow.TotalsTypeKey = tempTotTypeKey;
            tempRow.Name = "Tx Amount Accepted, New Patients";
            tempRow.PrevActual = Utilities.GetMoneyString(m_databaseData.Patient_Data.MTD_prevAmountAcceptedByNewPatients, true);
            tempRow.Actual = Utilities.GetMoneyString(m_databaseData.Patient_Data.MTD_amountAcceptedByNewPatients, true);
            
            // Fixed range from OtherBenchmarks, reused unchanged for the YTD column further down.
            benchmarkStr = GetBenchMarkString(m_otherBenchmarks.GetAmtBy_NewPatBeginRange(), m_otherBenchmarks.GetAmtBy_NewPatEndRange());
            tempRow.BenchMark = benchmarkStr;

            // Compares the percent of treatment accepted, while Actual shows the accepted amount.
            tempRow.Variance = GetVarianceString(m_databaseData.Patient_Data.MTD_percentOfTxAccepted,
                m_otherBenchmarks.AmtBy_NewPat_NPL, m_otherBenchmarks.AmtBy_NewPat_NPH, true);

            decimal variance = GetVarianceValue(m_databaseData.Patient_Data.MTD_percentOfTxAccepted,
                m_otherBenchmarks.AmtBy_NewPat_NPL, m_otherBenchmarks.AmtBy_NewPat_NPH, true, 0);

            if (variance < 0)
            {
                m_footnoteFlags[(int)EFootNotes.NewPatAmtTxAcceptBelowBM_Footnote] = true;
                tempRow.FlagIcon = m_varianceIconArray[(int)EFootNotes.NewPatAmtTxAcceptBelowBM_Footnote];
            }
            else
            {
                tempRow.FlagIcon = m_varianceIconArray[0];
            }

            tempRow.YTD_Actual = Utilities.GetMoneyString(m_databaseData.Patient_Data.YTD_amountAcceptedByNewPatients, true);
            // The YTD benchmark text is the same string as the MTD one, because these ranges take
            // no period argument.
            tempRow.YTD_BenchMark = benchmarkStr;
            tempRow.YTD_Variance = GetVarianceString(m_databaseData.Patient_Data.YTD_percentOfTxAccepted,
                m_otherBenchmarks.AmtBy_NewPat_NPL, m_otherBenchmarks.AmtBy_NewPat_NPH, true);
            tempRow.PrevActualPercent = m_databaseData.Patient_Data.MTD_prevPercentOfTxAccepted.ToString() + "%";
            tempRow.ActualPercent = m_databaseData.Patient_Data.MTD_percentOfTxAccepted.ToString() + "%";
            tempRow.YTD_percent = m_databaseData.Patient_Data.YTD_percentOfTxAccepted.ToString() + "%";
            tempRow.TotalID = 0;

            variance = GetVarianceValue(m_databaseData.Patient_Data.YTD_percentOfTxAccepted,
                m_otherBenchmarks.AmtBy_NewPat_NPL, m_otherBenchmarks.AmtBy_NewPat_NPH, true, 0);

            if (variance < 0)
            {
                m_footnoteFlags[(int)EFootNotes.NewPatAmtTxAcceptBelowBM_Footnote] = true;
                tempRow.YTD_FlagIcon = m_varianceIconArray[(int)EFootNotes.NewPatAmtTxAcceptBelowBM_Footnote];
            }
            else
            {
                tempRow.YTD_FlagIcon = m_varianceIconArray[0];
            }

            tempRow.RowType = ERowColumnType.RightJustifiedItalic;

            AddTotPracRow(tempRow);

            tempRow = new RowData();

            tempRow.TotalsTypeKey = tempTotTypeKey;
            // Average treatment diagnosed per new patient, compared in money mode.
            tempRow.Name = "Average Tx Amt Diagnosed, New Patients";
            tempRow.PrevActual = Utilities.GetMoneyString(m_databaseData.Patient_Data.MTD_prevAverageNewPatientPotential, true);
            tempRow.Actual = Utilities.GetMoneyString(m_databaseData.Patient_Data.MTD_averageNewPatientPotential, true);

            benchmarkStr = GetBenchMarkString(m_otherBenchmarks.GetAvg_NewPatPotBeginRange(), m_otherBenchmarks.GetAvg_NewPatPotEndRange());
            tempRow.BenchMark = benchmarkStr;

            // Money mode with decimals 0: the midpoint is rounded to a whole amount before
            // subtracting.
            tempRow.Variance = GetVarianceString(m_databaseData.Patient_Data.MTD_averageNewPatientPotential,
                m_otherBenchmarks.Avg_NewPatPot_NPL, m_otherBenchmarks.Avg_NewPatPot_NPH, false);

            variance = GetVarianceValue(m_databaseData.Patient_Data.MTD_averageNewPatientPotential,
                m_otherBenchmarks.Avg_NewPatPot_NPL, m_otherBenchmarks.Avg_NewPatPot_NPH, false, 0);

            if (variance < 0)
            {
                m_footnoteFlags[(int)EFootNotes.NewPatAmtTxAcceptBelowBM_Footnote] = true;
                // A low average potential raises the same footnote as low acceptance, so both lead
                // to the case acceptance recommendations.
                tempRow.FlagIcon = m_varianceIconArray[(int)EFootNotes.NewPatAmtTxAcceptBelowBM_Footnote];
            }
            else
            {
                tempRow.FlagIcon = m_varianceIconArray[11];
            }

            tempRow.YTD_Actual = Utilities.GetMoneyString(m_databaseData.Patient_Data.YTD_averageNewPatientPotential, true);
            tempRow.YTD_BenchMark = benchmarkStr;
            tempRow.YTD_Variance = GetVarianceString(m_databaseData.Patient_Data.YTD_averageNewPatientPotential,
                m_otherBenchmarks.Avg_NewPatPot_NPL, m_otherBenchmarks.Avg_NewPatPot_NPH, false);
            tempRow.PrevActualPercent = "";
            tempRow.ActualPercent = "";
            tempRow.YTD_percent = "";
            tempRow.TotalID = 0;

            variance = GetVarianceValue(m_databaseData.Patient_Data.YTD_averageNewPatientPotential,
                m_otherBenchmarks.Avg_NewPatPot_NPL, m_otherBenchmarks.Avg_NewPatPot_NPH, false, 0);

            if (variance < 0)
            {
                m_footnoteFlags[(int)EFootNotes.NewPatAmtTxAcceptBelowBM_Footnote] = true;
                tempRow.YTD_FlagIcon = m_varianceIconArray[(int)EFootNotes.NewPatAmtTxAcceptBelowBM_Footnote];
            }
            else
            {
                tempRow.YTD_FlagIcon = m_varianceIconArray[11];
            }

            tempRow.RowType = ERowColumnType.RightJustified;
            
            AddTotPracRow(tempRow);

            tempRow = new RowData();

            tempRow.TotalsTypeKey = tempTotTypeKey;
            // Referral rows compare the share of new patients from each source in percent mode.
            tempRow.Name = "# of New Patients Referred BY Patient";
            tempRow.PrevActual = m_databaseData.Patient_Data.MTD_prevNewPatientsReferredBYPatient.ToString("#,0");
            tempRow.Actual = m_databaseData.Patient_Data.MTD_newPatientsReferredBYPatient.ToString("#,0");
            benchmarkStr = GetBenchMarkString(m_otherBenchmarks.GetPatRef_ByPatBeginRange(), m_otherBenchmarks.GetPatRef_ByPatEndRange());
            tempRow.BenchMark = benchmarkStr;
            tempRow.Variance = GetVarianceString(m_databaseData.Patient_Data.MTD_percentOfNewPatientsReferredBYPatient,
                m_otherBenchmarks.PatRef_ByPat_NPL, m_otherBenchmarks.PatRef_ByPat_NPH, true);

            variance = GetVarianceValue(m_databaseData.Patient_Data.MTD_percentOfNewPatientsReferredBYPatient,
                m_otherBenchmarks.PatRef_ByPat_NPL, m_otherBenchmarks.PatRef_ByPat_NPH, true, 0);

            if (variance < 0)
            {
                m_footnoteFlags[(int)EFootNotes.OnlyXPercentReferredByPats_Footnote] = true;
                tempRow.FlagIcon = m_varianceIconArray[(int)EFootNotes.OnlyXPercentReferredByPats_Footnote];
            }
            else
            {
                tempRow.FlagIcon = m_varianceIconArray[0];
            }

            tempRow.YTD_Actual = m_databaseData.Patient_Data.YTD_newPatientsReferredBYPatient.ToString("#,0");
            tempRow.YTD_BenchMark = benchmarkStr;
            tempRow.YTD_Variance = GetVarianceString(m_databaseData.Patient_Data.YTD_percentOfNewPatientsReferredBYPatient,
                m_otherBenchmarks.PatRef_ByPat_NPL, m_otherBenchmarks.PatRef_ByPat_NPH, true);
            tempRow.PrevActualPercent = m_databaseData.Patient_Data.MTD_prevPercentOfNewPatientsReferredBYPatient.ToString() + "%";
            tempRow.ActualPercent = m_databaseData.Patient_Data.MTD_percentOfNewPatientsReferredBYPatient.ToString() + "%";
            tempRow.YTD_percent = m_databaseData.Patient_Data.YTD_percentOfNewPatientsReferredBYPatient.ToString() + "%";
            tempRow.TotalID = 0;

            variance = GetVarianceValue(m_databaseData.Patient_Data.YTD_percentOfNewPatientsReferredBYPatient,
                m_otherBenchmarks.PatRef_ByPat_NPL, m_otherBenchmarks.PatRef_ByPat_NPH, true, 0);

            if (variance < 0)
            {
                m_footnoteFlags[(int)EFootNotes.OnlyXPercentReferredByPats_Footnote] = true;
                tempRow.YTD_FlagIcon = m_varianceIconArray[(int)EFootNotes.OnlyXPercentReferredByPats_Footnote];
            }
            else
            {
                tempRow.YTD_FlagIcon = m_varianceIconArray[0];
            }

            tempRow.RowType = ERowColumnType.RightJustifiedItalic;
            
            AddTotPracRow(tempRow);

            tempRow = new RowData();

            tempRow.TotalsTypeKey = tempTotTypeKey;
            // Doctor or person and marketing referrals share the PatientsReferralsLow footnote.
            tempRow.Name = "# of New Patients Referred BY Doctor/Person";
            tempRow.PrevActual = m_databaseData.Patient_Data.MTD_prevNewPatientsReferredBYDrPerson.ToString("#,0");
            tempRow.Actual = m_databaseData.Patient_Data.MTD_newPatientsReferredBYDrPerson.ToString("#,0");
            benchmarkStr = GetBenchMarkString(m_otherBenchmarks.GetPatRef_ByDocBeginRange(), m_otherBenchmarks.GetPatRef_ByDocEndRange());
            tempRow.BenchMark = benchmarkStr;
            tempRow.Variance = GetVarianceString(m_databaseData.Patient_Data.MTD_percentOfNewPatientsReferredBYDrPerson,
                m_otherBenchmarks.PatRef_ByDoc_NPL, m_otherBenchmarks.PatRef_ByDoc_NPH, true);

            variance = GetVarianceValue(m_databaseData.Patient_Data.MTD_percentOfNewPatientsReferredBYDrPerson,
                m_otherBenchmarks.PatRef_ByDoc_NPL, m_otherBenchmarks.PatRef_ByDoc_NPH, true, 0);

            if (variance < 0)
            {
                m_footnoteFlags[(int)EFootNotes.PatientsReferralsLow_Footnote] = true;
                tempRow.FlagIcon = m_varianceIconArray[(int)EFootNotes.PatientsReferralsLow_Footnote];
            }
            else
            {
                tempRow.FlagIcon = m_varianceIconArray[11];   //medium gray flag
            }

            tempRow.YTD_Actual = m_databaseData.Patient_Data.YTD_newPatientsReferredBYDrPerson.ToString("#,0");
            tempRow.YTD_BenchMark = benchmarkStr;
            tempRow.YTD_Variance = GetVarianceString(m_databaseData.Patient_Data.YTD_percentOfNewPatientsReferredBYDrPerson,
                m_otherBenchmarks.PatRef_ByDoc_NPL, m_otherBenchmarks.PatRef_ByDoc_NPH, true);
            tempRow.PrevActualPercent = m_databaseData.Patient_Data.MTD_prevPercentOfNewPatientsReferredBYDrPerson.ToString() + "%";
            tempRow.ActualPercent = m_databaseData.Patient_Data.MTD_percentOfNewPatientsReferredBYDrPerson.ToString() + "%";
            tempRow.YTD_percent = m_databaseData.Patient_Data.YTD_percentOfNewPatientsReferredBYDrPerson.ToString() + "%";
            tempRow.TotalID = 0;

            variance = GetVarianceValue(m_databaseData.Patient_Data.YTD_percentOfNewPatientsReferredBYDrPerson,
                m_otherBenchmarks.PatRef_ByDoc_NPL, m_otherBenchmarks.PatRef_ByDoc_NPH, true, 0);

            if (variance < 0)
            {
                m_footnoteFlags[(int)EFootNotes.PatientsReferralsLow_Footnote] = true;
                tempRow.YTD_FlagIcon = m_varianceIconArray[(int)EFootNotes.PatientsReferralsLow_Footnote];
            }
            else
            {
                tempRow.YTD_FlagIcon = m_varianceIconArray[11];  
            }

            tempRow.RowType = ERowColumnType.RightJustifiedItalic;

            AddTotPracRow(tempRow);

            tempRow = new RowData();
            
            tempRow.TotalsTypeKey = tempTotTypeKey;
            // Marketing referrals, with white fillers when not flagged.
            tempRow.Name = "# of New Patients Referred BY Marketing";
            tempRow.PrevActual = m_databaseData.Patient_Data.MTD_prevNewPatientsReferredBYMarketing.ToString("#,0");
            tempRow.Actual = m_databaseData.Patient_Data.MTD_newPatientsReferredBYMarketing.ToString("#,0");
            benchmarkStr = GetBenchMarkString(m_otherBenchmarks.GetPatRef_ByMktgBeginRange(), m_otherBenchmarks.GetPatRef_ByMktgEndRange());
            tempRow.BenchMark = benchmarkStr;
            tempRow.Variance = GetVarianceString(m_databaseData.Patient_Data.MTD_percentOfNewPatientsReferredBYMarketing,
                m_otherBenchmarks.PatRef_ByMktg_NPL, m_otherBenchmarks.PatRef_ByMktg_NPH, true);

            variance = GetVarianceValue(m_databaseData.Patient_Data.MTD_percentOfNewPatientsReferredBYMarketing,
                m_otherBenchmarks.PatRef_ByMktg_NPL, m_otherBenchmarks.PatRef_ByMktg_NPH, true, 0);

            if (variance < 0)
            {
                m_footnoteFlags[(int)EFootNotes.PatientsReferralsLow_Footnote] = true;
                tempRow.FlagIcon = m_varianceIconArray[(int)EFootNotes.PatientsReferralsLow_Footnote];
            }
            else
            {
                tempRow.FlagIcon = m_varianceIconArray[0];   
            }

            tempRow.YTD_Actual = m_databaseData.Patient_Data.YTD_newPatientsReferredBYMarketing.ToString("#,0");
            tempRow.YTD_BenchMark = benchmarkStr;
            tempRow.YTD_Variance = GetVarianceString(m_databaseData.Patient_Data.YTD_percentOfNewPatientsReferredBYMarketing,
                m_otherBenchmarks.PatRef_ByMktg_NPL, m_otherBenchmarks.PatRef_ByMktg_NPH, true);
            tempRow.PrevActualPercent = m_databaseData.Patient_Data.MTD_prevPercentOfNewPatientsReferredBYMarketing.ToString() + "%";
            tempRow.ActualPercent = m_databaseData.Patient_Data.MTD_percentOfNewPatientsReferredBYMarketing.ToString() + "%";
            tempRow.YTD_percent = m_databaseData.Patient_Data.YTD_percentOfNewPatientsReferredBYMarketing.ToString() + "%";
            tempRow.TotalID = 0;

            variance = GetVarianceValue(m_databaseData.Patient_Data.YTD_percentOfNewPatientsReferredBYMarketing,
                m_otherBenchmarks.PatRef_ByMktg_NPL, m_otherBenchmarks.PatRef_ByMktg_NPH, true, 0);

            if (variance < 0)
            {
                m_footnoteFlags[(int)EFootNotes.PatientsReferralsLow_Footnote] = true;
                tempRow.YTD_FlagIcon = m_varianceIconArray[(int)EFootNotes.PatientsReferralsLow_Footnote];
            }
            else
            {
                tempRow.YTD_FlagIcon = m_varianceIconArray[0];
            }

            tempRow.RowType = ERowColumnType.RightJustifiedItalic;

            AddTotPracRow(tempRow);

            tempRow = new RowData();
            
            tempRow.TotalsTypeKey = tempTotTypeKey;
            // The total referrals row has percentages but no benchmark.
            tempRow.Name = "# of New Patients Referred BY all";
            tempRow.PrevActual = m_databaseData.Patient_Data.MTD_prevNewPatientsReferredBYAll.ToString("#,0");
            tempRow.Actual = m_databaseData.Patient_Data.MTD_newPatientsReferredBYAll.ToString("#,0");
            tempRow.BenchMark = "";
            tempRow.Variance = "";
            tempRow.YTD_Actual = m_databaseData.Patient_Data.YTD_newPatientsReferredBYAll.ToString("#,0");
            tempRow.YTD_BenchMark = "";
            tempRow.YTD_Variance = "";
            tempRow.PrevActualPercent = m_databaseData.Patient_Data.MTD_prevPercentOfNewPatientsReferredBYAll.ToString() + "%";
            tempRow.ActualPercent = m_databaseData.Patient_Data.MTD_percentOfNewPatientsReferredBYAll.ToString() + "%";
            tempRow.YTD_percent = m_databaseData.Patient_Data.YTD_percentOfNewPatientsReferredBYAll.ToString() + "%";
            tempRow.FlagIcon = m_varianceIconArray[11];
            tempRow.TotalID = 0;
            tempRow.YTD_FlagIcon = m_varianceIconArray[11];
            tempRow.RowType = ERowColumnType.RightJustified;

            AddTotPracRow(tempRow);

            // Returns the key unchanged, since this block uses a single key.
            return tempTotTypeKey;
        }

        /// <summary>
        /// Adds the aged-A/R row first, then the section header and rows. Returns the key it was
        /// given, because it uses only one TotalsType key.
        /// </summary>
        private int FormatCollectionsTotals(string sectionName, int totTypeKey, EOuterSectionKey OuterSectionKey)
        {
            int tempTotTypeKey = totTypeKey;

            // create the Accounts Receivable row in the AgedAccounts data table
            string benchmarkStr = "";
            // The aged A/R row goes to the AgedAccounts table, separate from the PracticeTotals
            // rows written below.
            AddAgedAccountsReceivable();

            SectionData tempSectionData = new SectionData();
            tempSectionData.SectionKey = (int)OuterSectionKey;

            tempSectionData.SectionName = sectionName + " as of " + DateUtilities.DateToString(m_databaseData.m_asOfDate, "MM/dd/yyyy");
            tempSectionData.ActivePatBase = m_databaseData.m_numActivePatientBaseByLastVisit.ToString("#,0");
            tempSectionData.MTDstring = "";
            tempSectionData.YTDstring = "";
            // SectionType 1 is used only by this collections header.
            tempSectionData.SectionType = 1;
            tempSectionData.PrevActual = DateUtilities.DateToString(m_databaseData.m_firstDayOfPreviousMonth, "MMM yy");
            tempSectionData.Actual = "MTD " + DateUtilities.DateToString(m_databaseData.m_firstDayOfThisMonth, "MMM yy");
            tempSectionData.Benchmark = "Benchmark";
            tempSectionData.Variance = "Variance";
            tempSectionData.YTDActual = "YTD " + DateUtilities.DateToString(m_databaseData.m_asOfDate, "MMM yy");
            tempSectionData.YTDBenchmark = "Benchmark";
            tempSectionData.YTDVariance = "Variance";

            AddSectionData(tempSectionData);

            // add to the totalstype
            AddTotalsType(tempTotTypeKey, "Practice Totals", (int)OuterSectionKey);

            RowData tempRow = new RowData();

            tempRow.TotalsTypeKey = tempTotTypeKey;
            // The first row shows A/R balances in the amount columns and the A/R-to-production
            // ratios in the percent columns.
            tempRow.Name = "A/R to Production";
            tempRow.PrevActual = Utilities.GetMoneyString(m_databaseData.AR_balanceData.MTD_prevAR_Balance, true);    
            tempRow.Actual = Utilities.GetMoneyString(m_databaseData.AR_balanceData.MTD_ActualAR_Balance, true);    
            benchmarkStr = GetBenchMarkString(m_otherBenchmarks.GetAcct_RecXBeginRange(), m_otherBenchmarks.GetAcct_RecXEndRange());
            // The benchmark text gets " Xs" appended so the range reads as a multiple of
            // production.
            benchmarkStr += " Xs";
            tempRow.BenchMark = benchmarkStr;

            // The A/R ratio uses the inverted "times" variance, so a ratio above the benchmark
            // midpoint is negative and flagged.
            decimal variance = GetVarianceForTimes(MTD_ActualARBalanceRatio,
                m_otherBenchmarks.Acct_RecX_CLL, m_otherBenchmarks.Acct_RecX_CLH);
            
            // The ratio variance is printed through the money formatter instead of as a percent.
            tempRow.Variance = Utilities.GetMoneyString(variance);

            // A ratio above the benchmark midpoint makes the inverted variance negative and raises
            // the A/R footnote.
            if (variance < 0)
            {
                m_footnoteFlags[(int)EFootNotes.ARIsHigh_Footnote] = true;
                tempRow.FlagIcon = m_varianceIconArray[(int)EFootNotes.ARIsHigh_Footnote];
            }
            else
            {
                tempRow.FlagIcon = m_varianceIconArray[0];
            }

            // The YTD column repeats the current A/R balance; this row has no YTD benchmark or
            // variance.
            tempRow.YTD_Actual = Utilities.GetMoneyString(m_databaseData.AR_balanceData.MTD_ActualAR_Balance, true);
            tempRow.YTD_BenchMark = "";
            tempRow.YTD_Variance = "";
            // Ratios from FillARRatios print as plain decimals, for example 1.50, without a
            // percent sign.
            tempRow.PrevActualPercent = MTD_prevARBalanceRatio.ToString();
            tempRow.ActualPercent = MTD_ActualARBalanceRatio.ToString();
            tempRow.YTD_percent = "";
            tempRow.TotalID = 0;
            tempRow.YTD_FlagIcon = m_varianceIconArray[0];
            tempRow.RowType = ERowColumnType.RightJustifiedItalic;

            AddTotPracRow(tempRow);

            tempRow = new RowData();

            tempRow.TotalsTypeKey = tempTotTypeKey;
            // Over-90 A/R amounts, with the over-90 share compared in percent mode.
            tempRow.Name = "A/R over 90 days (% A/R)";
            tempRow.PrevActual = Utilities.GetMoneyString(m_databaseData.AR_balanceData.MTD_prevAR_Over90, true);
            tempRow.Actual = Utilities.GetMoneyString(m_databaseData.AR_balanceData.MTD_ActualAR_Over90, true);
            benchmarkStr = GetBenchMarkString(m_otherBenchmarks.GetAcct_Rec90BeginRange(), m_otherBenchmarks.GetAcct_Rec90EndRange());
            tempRow.BenchMark = benchmarkStr;
            // Over-90 A/R uses the opposite variance, so a share above the benchmark is negative
            // and flagged as high A/R.
            variance = GetOppositeVarianceValue(m_databaseData.AR_balanceData.MTD_ActualAR_Over90Percent,
                m_otherBenchmarks.Acct_Rec90_CLL, m_otherBenchmarks.Acct_Rec90_CLH, true, 0);

            // The variance is shown as a whole-number percent, matching the rounding in
            // GetOppositeVarianceValue.
            tempRow.Variance = variance.ToString() + "%";

            // A share above the benchmark gives a negative value here and raises the A/R footnote.
            if (variance < 0)
            {
                m_footnoteFlags[(int)EFootNotes.ARIsHigh_Footnote] = true;
                tempRow.FlagIcon = m_varianceIconArray[(int)EFootNotes.ARIsHigh_Footnote];
            }
            else
            {
                tempRow.FlagIcon = m_varianceIconArray[11];  
            }

            tempRow.YTD_Actual = Utilities.GetMoneyString(m_databaseData.AR_balanceData.MTD_ActualAR_Over90, true);
            tempRow.YTD_BenchMark = "";
            tempRow.YTD_Variance = "";
            // Shares are rounded to whole percents for display, for example 12.6 becomes 13.
            tempRow.PrevActualPercent = decimal.Round(m_databaseData.AR_balanceData.MTD_prevAR_Over90Percent, 0).ToString() + "%";
            tempRow.ActualPercent = decimal.Round(m_databaseData.AR_balanceData.MTD_ActualAR_Over90Percent, 0).ToString() + "%";
            tempRow.YTD_percent = "";
            tempRow.TotalID = 0;
            tempRow.YTD_FlagIcon = m_varianceIconArray[11];
            tempRow.RowType = ERowColumnType.RightJustifiedItalic;

            AddTotPracRow(tempRow);

            tempRow = new RowData();

            tempRow.TotalsTypeKey = tempTotTypeKey;
            // The collections row shows totals and percentages of production, without a benchmark.
            tempRow.Name = "Collections (% Production)";
            // Collections can be stored as negative amounts; the absolute value is displayed.
            tempRow.PrevActual = Utilities.GetMoneyString(AbsoluteValue(m_allProviders.CollectionsData.MTD_prevTotalCollections), true);
            tempRow.Actual = Utilities.GetMoneyString(AbsoluteValue(m_allProviders.CollectionsData.MTD_totalCollections), true);
            tempRow.BenchMark = "";
            tempRow.Variance = "";
            tempRow.YTD_Actual = Utilities.GetMoneyString(AbsoluteValue(m_allProviders.CollectionsData.YTD_totalCollections), true);
            tempRow.YTD_BenchMark = "";
            tempRow.YTD_Variance = "";
            // The collection percentages are cast to decimal and made positive before "%" is
            // appended.
            tempRow.PrevActualPercent = AbsoluteValue((decimal)m_allProviders.CollectionsData.MTD_prevTotalCollections_percent).ToString() + "%";
            tempRow.ActualPercent = AbsoluteValue((decimal)m_allProviders.CollectionsData.MTD_totalCollections_percent).ToString() + "%";
            tempRow.YTD_percent = AbsoluteValue((decimal)m_allProviders.CollectionsData.YTD_totalCollections_percent).ToString() + "%"; 
            tempRow.FlagIcon = m_varianceIconArray[0];
            tempRow.TotalID = 0;
            tempRow.YTD_FlagIcon = m_varianceIconArray[0];
            tempRow.RowType = ERowColumnType.RightJustified;

            AddTotPracRow(tempRow);

            tempRow = new RowData();
            
            tempRow.TotalsTypeKey = tempTotTypeKey;
            // Over-the-counter collections, compared in percent mode against a fixed range.
            tempRow.Name = "Over-the-Counter Collections (% Production)";
            tempRow.PrevActual = Utilities.GetMoneyString(AbsoluteValue(m_allProviders.CollectionsData.MTD_prevOTCCollections), true);
            tempRow.Actual = Utilities.GetMoneyString(AbsoluteValue(m_allProviders.CollectionsData.MTD_actualOTCCollections), true);
            benchmarkStr = GetBenchMarkString(m_otherBenchmarks.GetOTC_CollectBeginRange(), m_otherBenchmarks.GetOTC_CollectEndRange());
            tempRow.BenchMark = benchmarkStr;
            tempRow.Variance = GetVarianceString((decimal)m_allProviders.CollectionsData.MTD_actualOTCCollections_percent,
                m_otherBenchmarks.OTC_Collect_CLL, m_otherBenchmarks.OTC_Collect_CLH, true);
            variance = GetVarianceValue((decimal)m_allProviders.CollectionsData.MTD_actualOTCCollections_percent,
                m_otherBenchmarks.OTC_Collect_CLL, m_otherBenchmarks.OTC_Collect_CLH, true, 0);

            if (variance < 0)
            {
                m_footnoteFlags[(int)EFootNotes.CollectionsAreDown_Footnote] = true;
                tempRow.FlagIcon = m_varianceIconArray[(int)EFootNotes.CollectionsAreDown_Footnote];
            }
            else
            {
                tempRow.FlagIcon = m_varianceIconArray[11];
            }

            tempRow.YTD_Actual = Utilities.GetMoneyString(AbsoluteValue(m_allProviders.CollectionsData.YTD_actualOTCCollections), true);
            tempRow.YTD_BenchMark = benchmarkStr;
            tempRow.YTD_Variance = GetVarianceString((decimal)m_allProviders.CollectionsData.YTD_actualOTCCollections_percent,
                m_otherBenchmarks.OTC_Collect_CLL, m_otherBenchmarks.OTC_Collect_CLH, true);
            // Displayed percentages go through AbsoluteValue, like the amounts.
            tempRow.PrevActualPercent = AbsoluteValue((decimal)m_allProviders.CollectionsData.MTD_prevOTCCollections_percent).ToString() + "%";
            tempRow.ActualPercent = AbsoluteValue((decimal)m_allProviders.CollectionsData.MTD_actualOTCCollections_percent).ToString() + "%";
            tempRow.YTD_percent = AbsoluteValue((decimal)m_allProviders.CollectionsData.YTD_actualOTCCollections_percent).ToString() + "%";

            variance = GetVarianceValue((decimal)m_allProviders.CollectionsData.YTD_actualOTCCollections_percent,
                m_otherBenchmarks.OTC_Collect_CLL, m_otherBenchmarks.OTC_Collect_CLH, true, 0);

            if (variance < 0)
            {
                m_footnoteFlags[(int)EFootNotes.CollectionsAreDown_Footnote] = true;
                tempRow.YTD_FlagIcon = m_varianceIconArray[(int)EFootNotes.CollectionsAreDown_Footnote];
            }
            else
            {
                tempRow.YTD_FlagIcon = m_varianceIconArray[11];
            }

            tempRow.TotalID = 0;
            tempRow.RowType = ERowColumnType.RightJustifiedItalic;

            AddTotPracRow(tempRow);

            tempRow = new RowData();

            tempRow.TotalsTypeKey = tempTotTypeKey;
            tempRow.Name = "Adjustment to Collections";
            // Adjustment and adjusted-collection amounts are negated for display, so credits
            // stored as negatives print as positive.
            tempRow.PrevActual = Utilities.GetMoneyString(-m_allProviders.CollectionsData.MTD_prevCollectionsAdjustments, true);
            tempRow.Actual = Utilities.GetMoneyString(-m_allProviders.CollectionsData.MTD_actualCollectionsAdjustments, true);
            tempRow.BenchMark = "";
            tempRow.Variance = "";
            tempRow.YTD_Actual = Utilities.GetMoneyString(-m_allProviders.CollectionsData.YTD_actualCollectionsAdjustments, true);
            tempRow.YTD_BenchMark = "";
            tempRow.YTD_Variance = "";
            tempRow.PrevActualPercent = "";
            tempRow.ActualPercent = "";
            tempRow.YTD_percent = "";
            tempRow.FlagIcon = m_varianceIconArray[0];
            tempRow.TotalID = 0;
            tempRow.YTD_FlagIcon = m_varianceIconArray[0];
            tempRow.RowType = ERowColumnType.RightJustified;

            AddTotPracRow(tempRow);

            tempRow = new RowData();
            
            tempRow.TotalsTypeKey = tempTotTypeKey;
            // Adjusted collections compared with a fixed range after negation.
            tempRow.Name = "Adjusted Collections (% Adj Production)";
            tempRow.PrevActual = Utilities.GetMoneyString(-m_allProviders.CollectionsData.MTD_prevAdjustedCollections, true);
            tempRow.Actual = Utilities.GetMoneyString(-m_allProviders.CollectionsData.MTD_actualAdjustedCollections, true);
            benchmarkStr = GetBenchMarkString(m_otherBenchmarks.GetAdj_CollectBeginRange(), m_otherBenchmarks.GetAdj_CollectEndRange());
            tempRow.BenchMark = benchmarkStr;
            // The adjusted-collection percent is negated before comparison, so a stored negative
            // percent is measured against a positive benchmark.
            tempRow.Variance = GetVarianceString((decimal)(-m_allProviders.CollectionsData.MTD_actualAdjustedCollections_percent),
                m_otherBenchmarks.Adj_Collect_CLL, m_otherBenchmarks.Adj_Collect_CLH, true);

            // The same negated percentage drives the flag, so the text and the flag agree.
            variance = GetVarianceValue((decimal)(-m_allProviders.CollectionsData.MTD_actualAdjustedCollections_percent),
                m_otherBenchmarks.Adj_Collect_CLL, m_otherBenchmarks.Adj_Collect_CLH, true, 0);

            if (variance < 0)
            {
                // Low adjusted collections set the A/R footnote rather than the collections one,
                // so they lead to the A/R advice.
                m_footnoteFlags[(int)EFootNotes.ARIsHigh_Footnote] = true;
                tempRow.FlagIcon = m_varianceIconArray[(int)EFootNotes.ARIsHigh_Footnote];
            }
            else
            {
                tempRow.FlagIcon = m_varianceIconArray[11]; 
            }

            tempRow.YTD_Actual = Utilities.GetMoneyString(-m_allProviders.CollectionsData.YTD_actualAdjustedCollections, true);
            tempRow.YTD_BenchMark = benchmarkStr;
            tempRow.YTD_Variance = GetVarianceString((decimal)(-m_allProviders.CollectionsData.YTD_actualAdjustedCollections_percent),
                m_otherBenchmarks.Adj_Collect_CLL, m_otherBenchmarks.Adj_Collect_CLH, true);
            // Displayed percentages are negated the same way as the amounts.
            tempRow.PrevActualPercent = (-m_allProviders.CollectionsData.MTD_prevAdjustedCollections_percent).ToString() + "%";
            tempRow.ActualPercent = (-m_allProviders.CollectionsData.MTD_actualAdjustedCollections_percent).ToString() + "%";
            tempRow.YTD_percent = (-m_allProviders.CollectionsData.YTD_actualAdjustedCollections_percent).ToString() + "%";
            tempRow.TotalID = 0;

            variance = GetVarianceValue((decimal)(-m_allProviders.CollectionsData.YTD_actualAdjustedCollections_percent),
                m_otherBenchmarks.Adj_Collect_CLL, m_otherBenchmarks.Adj_Collect_CLH, true, 0);

            if (variance < 0)
            {
                m_footnoteFlags[(int)EFootNotes.ARIsHigh_Footnote] = true;
                tempRow.YTD_FlagIcon = m_varianceIconArray[(int)EFootNotes.ARIsHigh_Footnote];
            }
            else
            {
                tempRow.YTD_FlagIcon = m_varianceIconArray[11];
            }

            tempRow.RowType = ERowColumnType.RightJustifiedItalic;

            AddTotPracRow(tempRow);

            tempRow = new RowData();

            tempRow.TotalsTypeKey = tempTotTypeKey;
            // Insurance and patient collections are shown as absolute amounts without benchmarks;
            // the two rows use white and grey fillers.
            tempRow.Name = "Collections from Insurance";
            tempRow.PrevActual = Utilities.GetMoneyString(AbsoluteValue(m_allProviders.CollectionsData.MTD_prevInsuranceCollections), true);
            tempRow.Actual = Utilities.GetMoneyString(AbsoluteValue(m_allProviders.CollectionsData.MTD_actualInsuranceCollections), true);
            tempRow.BenchMark = "";
            tempRow.Variance = "";
            tempRow.YTD_Actual = Utilities.GetMoneyString(AbsoluteValue(m_allProviders.CollectionsData.YTD_actualInsuranceCollections), true);
            tempRow.YTD_BenchMark = "";
            tempRow.YTD_Variance = "";
            tempRow.PrevActualPercent = "";
            tempRow.ActualPercent = "";
            tempRow.YTD_percent = "";
            tempRow.FlagIcon = m_varianceIconArray[0];
            tempRow.TotalID = 0;
            tempRow.YTD_FlagIcon = m_varianceIconArray[0];
            tempRow.RowType = ERowColumnType.RightJustified;

            AddTotPracRow(tempRow);

            tempRow = new RowData();

            tempRow.TotalsTypeKey = tempTotTypeKey;
            tempRow.Name = "Collections from Patients";
            tempRow.PrevActual = Utilities.GetMoneyString(AbsoluteValue(m_allProviders.CollectionsData.MTD_prevPatientPayments), true);
            tempRow.Actual = Utilities.GetMoneyString(AbsoluteValue(m_allProviders.CollectionsData.MTD_patientPayments), true);
            tempRow.BenchMark = "";
            tempRow.Variance = "";
            tempRow.YTD_Actual = Utilities.GetMoneyString(AbsoluteValue(m_allProviders.CollectionsData.YTD_patientPayments), true);
            tempRow.YTD_BenchMark = "";
            tempRow.YTD_Variance = "";
            tempRow.PrevActualPercent = "";
            tempRow.ActualPercent = "";
            tempRow.YTD_percent = "";
            tempRow.FlagIcon = m_varianceIconArray[11];
            tempRow.TotalID = 0;
            tempRow.YTD_FlagIcon = m_varianceIconArray[11];
            tempRow.RowType = ERowColumnType.RightJustified;

            AddTotPracRow(tempRow);

            // Returns the key it was given; FormatData stores it and increments before the next
            // section.
            return tempTotTypeKey;
        }

        /// <summary>
        /// Same result as Math.Abs for decimal: negatives change sign, zero and positives pass
        /// through.
        /// </summary>
        private decimal AbsoluteValue(decimal value)
        {
            if (value < 0)
            {
                value = -value;
            }

            return value;
        }

        /// <summary>
        /// Must run, through GatherData, before FormatData. FormatCollectionsTotals and
        /// FormatCollectionsGraph read these ratios and would otherwise see the constructor's 0.
        /// </summary>
        private void FillARRatios()
        {
            // A zero production total leaves the ratio at its initial 0 instead of dividing by
            // zero.
            if (m_allProviders.ProductionData.MTD_prevTotalProduction != 0)
            {
                // The ratio is A/R balance over production, rounded to two places. For example,
                // 45,000 / 30,000 gives 1.50.
                MTD_prevARBalanceRatio = decimal.Round(m_databaseData.AR_balanceData.MTD_prevAR_Balance
                    / m_allProviders.ProductionData.MTD_prevTotalProduction, 2, MidpointRounding.AwayFromZero);
            }

            // The current month is handled the same way. Rounding is away from zero, so 1.225
            // becomes 1.23 rather than 1.22.
            if (m_allProviders.ProductionData.MTD_totalProduction != 0)
            {
                MTD_ActualARBalanceRatio = decimal.Round(m_databaseData.AR_balanceData.MTD_ActualAR_Balance
                    / m_allProviders.ProductionData.MTD_totalProduction, 2, MidpointRounding.AwayFromZero);
            }
        }

        /// <summary>
        /// Returns actual minus the midpoint of the benchmark range, so a negative result means
        /// below benchmark. Callers raise a footnote flag on any negative value.
        /// </summary>
        private decimal GetVarianceValue(decimal actualAmount, decimal beginBenchmark, decimal endBenchmark,
            bool usePercent, int decimals)
        {
            // Starts at 0 and is replaced in both branches below.
            decimal varianceValue = 0;
            // The midpoint is taken before any rounding. For a 2,000 to 3,000 range it is 2,500;
            // an actual of 2,300 gives -200.
            decimal averageBenchmark = (beginBenchmark + endBenchmark) / 2;

            if (!usePercent)
            {
                // Money mode: the midpoint is rounded to the requested decimals. For a 1,200 to
                // 1,301 range the midpoint 1,250.5 becomes 1,251 with decimals 0, and an actual of
                // 1,250 gives -1.
                averageBenchmark = decimal.Round(averageBenchmark, decimals, MidpointRounding.AwayFromZero);

                // The difference itself is not rounded; decimals only affect the midpoint.
                varianceValue = actualAmount - averageBenchmark;
            }
            else
            {
                // In percent mode the benchmark ends are fractions and the actual is already a
                // whole percent. For ends of 0.80 and 0.90 the midpoint 0.85 becomes 85.00, and an
                // actual of 82 gives a variance of -3.
                averageBenchmark = decimal.Round(averageBenchmark * 100, 2, MidpointRounding.AwayFromZero);

                // The percent variance is rounded to a whole number, so a shortfall under half a
                // point rounds to 0 and raises no flag.
                varianceValue = decimal.Round((actualAmount - averageBenchmark), 0, MidpointRounding.AwayFromZero);
            }

            // Zero counts as on benchmark; callers flag only values below zero.
            return varianceValue;
        }

        /// <summary>
        /// Mirror of GetVarianceValue for metrics where higher is worse. In percent mode it returns
        /// benchmark minus actual, so exceeding the benchmark comes out negative and is flagged.
        /// </summary>
        private decimal GetOppositeVarianceValue(decimal actualAmount, decimal beginBenchmark, decimal endBenchmark,
            bool usePercent, int decimals)
        {
            decimal varianceValue = 0;
            // Midpoint of the two ends before rounding, as in GetVarianceValue.
            decimal averageBenchmark = (beginBenchmark + endBenchmark) / 2;

            // This branch still subtracts the benchmark from the actual, so only percent mode
            // reverses the sign.
            if (!usePercent)
            {
                // Money mode behaves exactly like GetVarianceValue; the one caller in this file
                // uses percent mode.
                averageBenchmark = decimal.Round(averageBenchmark, decimals, MidpointRounding.AwayFromZero);

                varianceValue = actualAmount - averageBenchmark;
            }
            else
            {
                // Benchmark fractions become a percent with two decimals, as in the other variance
                // methods.
                averageBenchmark = decimal.Round(averageBenchmark * 100, 2, MidpointRounding.AwayFromZero);

                // For ends of 0.10 and 0.20 the midpoint is 15.00; an actual of 20 percent over 90
                // days gives -5.
                varianceValue = decimal.Round((averageBenchmark - actualAmount), 0, MidpointRounding.AwayFromZero);
            }

            // Zero or positive means at or below the benchmark midpoint, which callers treat as no
            // flag.
            return varianceValue;
        }

        /// <summary>
        /// Shorthand that rounds the money-mode midpoint to whole units.
        /// </summary>
        private string GetVarianceString(decimal actualAmount, decimal beginBenchmark, decimal endBenchmark, 
            bool usePercent)
        {
            return GetVarianceString(actualAmount, beginBenchmark, endBenchmark, usePercent, 0);
        }

        /// <summary>
        /// Builds the display text for the same variance GetVarianceValue computes. The rounding
        /// rules must stay identical to it, or the printed variance and the flag could disagree in
        /// sign.
        /// </summary>
        private string GetVarianceString(decimal actualAmount, decimal beginBenchmark, decimal endBenchmark,
            bool usePercent, int decimals)
        {
            string tempStr = "";
            decimal averageBenchmark = (beginBenchmark + endBenchmark) / 2;

            if (!usePercent)
            {
                // Same midpoint rounding as GetVarianceValue with the same decimals.
                averageBenchmark = decimal.Round(averageBenchmark, decimals, MidpointRounding.AwayFromZero);

                // In money mode the variance is not rounded before formatting; only the benchmark
                // midpoint is rounded to the given number of decimals.
                tempStr = Utilities.GetMoneyString((actualAmount - averageBenchmark), true);
            }
            else
            {
                // Percent mode: benchmark fractions times 100, rounded to two decimals.
                averageBenchmark = decimal.Round(averageBenchmark * 100, 2, MidpointRounding.AwayFromZero);

                // Printed as a whole percent: ends of 0.80 and 0.90 give 85.00, and 82.4 gives
                // -2.6, rounded away from zero to "-3%".
                tempStr = decimal.Round((actualAmount - averageBenchmark), 0, MidpointRounding.AwayFromZero).ToString() + "%";
            }

            return tempStr;
        }

        /// <summary>
        /// Used for the A/R-to-production ratio, where a higher ratio is worse. It returns
        /// benchmark minus actual, unrounded. For ends of 1.0 and 1.5 the midpoint is 1.25; a ratio
        /// of 1.60 gives -0.35, which is flagged.
        /// </summary>
        private decimal GetVarianceForTimes(decimal actualAmount, decimal beginBenchmark, decimal endBenchmark)
        {
            // No rounding at all; the collections row prints the result through the money
            // formatter.
            decimal varianceValue = 0;
            decimal averageBenchmark = (beginBenchmark + endBenchmark) / 2;

            // Benchmark minus actual, so a ratio below the midpoint gives a positive value.
            varianceValue = averageBenchmark - actualAmount;

            return varianceValue;
        }

        /// <summary>
        /// Builds every table in a fixed order. The section formatters set m_footnoteFlags, and
        /// both FormatMainInfo and FormatRecommendations read those flags, so those two must stay
        /// last.
        /// </summary>
        public void FormatData()
        {
            // TotalsType keys must be unique across sections; each later section bumps the key
            // before using it.
            int totTypeKey = 1;

            // first load the CoverPageInfo
            FormatCoverPage();

            // for selected sections, print all practice and doctor totals

            EOuterSectionKey outerSectionKey = EOuterSectionKey.Production;

            // Production runs first when selected and uses keys 1 to 4.
            if (m_databaseData.m_filterOptions.Production)
            {
                outerSectionKey = EOuterSectionKey.Production;

                // The production block uses four consecutive keys (practice, dentist, hygienist,
                // case acceptance) and returns the next unused one.
                totTypeKey = FormatProductionTotals(totTypeKey, outerSectionKey);
            }

            // Key trace with every section on: production uses 1 to 4 and returns 5, collections
            // gets 6, new patients 7, continuing care visits 8, continuing care due 9, schedule
            // management 10. Key 5 stays unused; keys only need to be unique.
            if (m_databaseData.m_filterOptions.Collections)
            {
                outerSectionKey = EOuterSectionKey.Collections;

                // The increment keeps collections off the last key returned by a previous section.
                // If production was skipped, the first key used here is 2, not 1.
                totTypeKey++;

                // FormatCollectionsTotals returns the key it was given, so the next section's
                // increment still yields a fresh key.
                totTypeKey = FormatCollectionsTotals(m_sectionNames[(int)EFormattingSections.Collections],
                    totTypeKey, outerSectionKey);
            }

            // With production and collections both off, new patient analysis gets key 2.
            if (m_databaseData.m_filterOptions.NewPatAnalysis)
            {
                outerSectionKey = EOuterSectionKey.NewPatientAnalysis;

                totTypeKey++;

                // The return value is ignored; that is harmless only because the method returns
                // the key it received, which the next increment moves past.
                FormatNewPatientAnalysis(m_sectionNames[(int)EFormattingSections.PatientAnalysis], 
                    totTypeKey, outerSectionKey);
            }

            // Continuing care produces two headers under two outer section keys.
            if (m_databaseData.m_filterOptions.ContinuingCare)
            {
                outerSectionKey = EOuterSectionKey.ContinuingCareVisits;

                totTypeKey++;

                // Continuing care takes two keys and two outer sections: visits first, then the
                // due-counts table.
                FormatContinuingCare(m_sectionNames[(int)EFormattingSections.ContinuingCare], 
                    totTypeKey, outerSectionKey);

                outerSectionKey = EOuterSectionKey.ContinuingCareDue;

                totTypeKey++;

                FormatContinuingCareDue(m_sectionNames[(int)EFormattingSections.ContinuingCare],
                    totTypeKey, outerSectionKey);
            }

            // Schedule management is the last section and uses one key.
            if (m_databaseData.m_filterOptions.ScheduleManagement)
            {
                outerSectionKey = EOuterSectionKey.ScheduleManagement;

                totTypeKey++;

                FormatScheduleManagement(m_sectionNames[(int)EFormattingSections.ScheduleManagement],
                    totTypeKey, outerSectionKey);
            }


            // Graphs management and formatting

            // do we need to even touch the graphs?
            // if at least one flag is true, then we're going to 
            // need the graphs
            if (IncludeGraphs())
            {
                // The graph tables are filled only if some graph option is on; FormatMainInfo
                // separately decides which graph pages show.
                FormatGraphs();
            }

            // Adds the single MainInfo row even when no section was selected.
            FormatMainInfo();

            // Recommendations come last; with no flags raised every block is skipped and no rows
            // are added.
            FormatRecommendations();
        }

        /// <summary>
        /// Recommendations form a four-level tree joined by keys. Level-one rows hold up to three
        /// flag icons, level two holds titles, level three numbered subtitles and level four the
        /// recommendation text.
        /// </summary>
        private void FormatRecommendations()
        {
            // The three counters start in separate ranges (1, 100, 1000) so keys from different
            // levels never collide. Each is incremented before use, so the first level-one key is
            // 2.
            int levelOneKey = 1;
            int levelTwoKey = 100;
            int levelThreeKey = 1000;

            // load up the text of all the recommendations
            m_recommendationsText = new RecommendationsText(m_footnoteFlags);

            // load up the data tables in the dataset
            m_levelOneTable = m_recommendationsDataSet.Tables["LevelOneDataTable"];
            // Table names must match the recommendations dataset; a wrong name gives null and
            // NewRow fails.
            m_levelTwoTable = m_recommendationsDataSet.Tables["LevelTwoDataTable"];
            m_levelThreeTable = m_recommendationsDataSet.Tables["LevelThreeDataTable"];
            m_levelFourTable = m_recommendationsDataSet.Tables["LevelFourDataTable"];

            // Total Office Production or Dr. Production is down
            if (m_footnoteFlags[(int)EFootNotes.TotalOfficeProdDown_Footnote]
                || m_footnoteFlags[(int)EFootNotes.OfficeOrDrProdDown_Footnote])
            {
                // Production block: shown when total office or dentist production is flagged.
                levelOneKey++;

                DataRow recommendationRow = m_levelOneTable.NewRow();

                recommendationRow["LevelOneKey"] = levelOneKey;

                if (m_footnoteFlags[(int)EFootNotes.TotalOfficeProdDown_Footnote])
                {
                    // When both production flags are set, Bitmap1 shows the total-office icon and
                    // Bitmap2 the dentist icon.
                    recommendationRow["Bitmap1"] = GetBitmapData(m_varianceIconArray[(int)EFootNotes.TotalOfficeProdDown_Footnote]);
                }
                else if (m_footnoteFlags[(int)EFootNotes.OfficeOrDrProdDown_Footnote])
                {
                    // Only dentist production flagged: Bitmap1 shows the dentist icon.
                    recommendationRow["Bitmap1"] = GetBitmapData(m_varianceIconArray[(int)EFootNotes.OfficeOrDrProdDown_Footnote]);
                }

                if (m_footnoteFlags[(int)EFootNotes.TotalOfficeProdDown_Footnote] 
                    && m_footnoteFlags[(int)EFootNotes.OfficeOrDrProdDown_Footnote])
                {
                    recommendationRow["Bitmap2"] = GetBitmapData(m_varianceIconArray[(int)EFootNotes.OfficeOrDrProdDown_Footnote]);
                }
                else if (m_footnoteFlags[(int)EFootNotes.TotalOfficeProdDown_Footnote] 
                    && m_footnoteFlags[(int)EFootNotes.HygieneProdDown_Footnote])
                {
                    // Total office with hygiene but without dentist puts the hygiene icon in the
                    // second slot.
                    recommendationRow["Bitmap2"] = GetBitmapData(m_varianceIconArray[(int)EFootNotes.HygieneProdDown_Footnote]);
                }
                else
                {
                    recommendationRow["Bitmap2"] = GetBitmapData(m_varianceIconArray[0]);    // blank icon
                }

                if (m_footnoteFlags[(int)EFootNotes.TotalOfficeProdDown_Footnote]
                    && m_footnoteFlags[(int)EFootNotes.OfficeOrDrProdDown_Footnote] 
                    && m_footnoteFlags[(int)EFootNotes.HygieneProdDown_Footnote])
                {
                    // Only with all three production flags does the hygiene icon move to the third
                    // slot.
                    recommendationRow["Bitmap3"] = GetBitmapData(m_varianceIconArray[(int)EFootNotes.HygieneProdDown_Footnote]);
                }
                else
                {
                    recommendationRow["Bitmap3"] = GetBitmapData(m_varianceIconArray[0]);   // blank icon
                }

                // Logic inside this funtion is to fill up footnotes 1 and 2.
                // This function fills the data tables for levels two, three and four
                // Four means the text of recommendations.

                FillFootnotes1or2(levelOneKey, ref levelTwoKey, ref levelThreeKey);

                // The level-one row is added after FillFootnotes1or2 has written its level two to
                // four rows; those rows already carry levelOneKey.
                m_levelOneTable.Rows.Add(recommendationRow);
            }

            // If Hygiene Production is down and Total Office Production is not
            if (!m_footnoteFlags[(int)EFootNotes.TotalOfficeProdDown_Footnote]
                && m_footnoteFlags[(int)EFootNotes.HygieneProdDown_Footnote])
            {
                // Hygiene-only block. Trace: with dentist and hygiene flagged but not total
                // office, the production block shows the dentist icon and two blanks, then this
                // block adds the hygiene icon under its own key.
                levelOneKey++;

                DataRow recommendationRow = m_levelOneTable.NewRow();

                recommendationRow["LevelOneKey"] = levelOneKey;
                recommendationRow["Bitmap1"] = GetBitmapData(m_varianceIconArray[(int)EFootNotes.HygieneProdDown_Footnote]);
                recommendationRow["Bitmap2"] = GetBitmapData(m_varianceIconArray[0]);    // blank icon
                recommendationRow["Bitmap3"] = GetBitmapData(m_varianceIconArray[0]);   // blank icon

                // FillFootnotes3 restarts subtitle numbering for its first title.
                FillFootnotes3(levelOneKey, ref levelTwoKey, ref levelThreeKey);

                m_levelOneTable.Rows.Add(recommendationRow);
            }

            // If Case Acceptance Tx Accepted is below benchmark,
            // by itself or together with New Patient Tx Accepted below benchmark

            if (m_footnoteFlags[(int)EFootNotes.CaseAcceptTxAcceptBelowBM_Footnote])
            {
                // Footnote 4 & 7 - combined or as is
                levelOneKey++;

                // Case acceptance block; FillFootnotes4and7 chooses titles from the case
                // acceptance flag.
                DataRow recommendationRow = m_levelOneTable.NewRow();

                recommendationRow["LevelOneKey"] = levelOneKey;
                recommendationRow["Bitmap1"] = GetBitmapData(m_varianceIconArray[(int)EFootNotes.CaseAcceptTxAcceptBelowBM_Footnote]);

                // When new patient acceptance is also low, its icon fills the second slot and the
                // new-patient-only block further down is skipped.
                if (m_footnoteFlags[(int)EFootNotes.NewPatAmtTxAcceptBelowBM_Footnote])
                {
                    recommendationRow["Bitmap2"] = GetBitmapData(
                        m_varianceIconArray[(int)EFootNotes.NewPatAmtTxAcceptBelowBM_Footnote]);
                }
                else
                {
                    recommendationRow["Bitmap2"] = GetBitmapData(m_varianceIconArray[0]);    // blank icon
                }

                recommendationRow["Bitmap3"] = GetBitmapData(m_varianceIconArray[0]);   // blank icon

                // This function fills the data tables for levels two, three and four
                // Four means the text of recommendations.
                FillFootnotes4and7(levelOneKey, ref levelTwoKey, ref levelThreeKey);

                m_levelOneTable.Rows.Add(recommendationRow);
            }

            // Displayed when A/R is high and/or collections are down
	        if (m_footnoteFlags[(int)EFootNotes.ARIsHigh_Footnote]
                || m_footnoteFlags[(int)EFootNotes.CollectionsAreDown_Footnote])
            {
                // A/R and collections block; Bitmap1 prefers the A/R icon.
                levelOneKey++;

                DataRow recommendationRow = m_levelOneTable.NewRow();

                recommendationRow["LevelOneKey"] = levelOneKey;

                if (m_footnoteFlags[(int)EFootNotes.ARIsHigh_Footnote])
                {
                    recommendationRow["Bitmap1"] = GetBitmapData(m_varianceIconArray[(int)EFootNotes.ARIsHigh_Footnote]);
                }
                else
                {
                    // Only collections flagged: the collections icon takes slot 1.
                    recommendationRow["Bitmap1"] = GetBitmapData(m_varianceIconArray[(int)EFootNotes.CollectionsAreDown_Footnote]);
                }

                if (m_footnoteFlags[(int)EFootNotes.ARIsHigh_Footnote] 
                    && m_footnoteFlags[(int)EFootNotes.CollectionsAreDown_Footnote])
                {
                    // Both flagged: the collections icon goes in slot 2.
                    recommendationRow["Bitmap2"] = GetBitmapData(m_varianceIconArray[(int)EFootNotes.CollectionsAreDown_Footnote]);
                }
                else
                {
                    recommendationRow["Bitmap2"] = GetBitmapData(m_varianceIconArray[0]);    // blank icon
                }

                recommendationRow["Bitmap3"] = GetBitmapData(m_varianceIconArray[0]);   // blank icon

                // This function fills the data tables for levels two, three and four
                // Four means the text of recommendations.
                FillFootnotes5and6(levelOneKey, ref levelTwoKey, ref levelThreeKey);

                m_levelOneTable.Rows.Add(recommendationRow);
            }

            // Displayed if New Patient Tx Accepted is below benchmark
            // and Case Acceptance is not

            if (!m_footnoteFlags[(int)EFootNotes.CaseAcceptTxAcceptBelowBM_Footnote] 
                && m_footnoteFlags[(int)EFootNotes.NewPatAmtTxAcceptBelowBM_Footnote])
            {
                // Footnote 4 & 7 - combined or as is
                levelOneKey++;

                // Runs only when case acceptance is not flagged, so FillFootnotes4and7 runs at
                // most once per call.
                DataRow recommendationRow = m_levelOneTable.NewRow();

                recommendationRow["LevelOneKey"] = levelOneKey;
                recommendationRow["Bitmap1"] = GetBitmapData(m_varianceIconArray[(int)EFootNotes.NewPatAmtTxAcceptBelowBM_Footnote]);
                recommendationRow["Bitmap2"] = GetBitmapData(m_varianceIconArray[0]);    // blank icon
                recommendationRow["Bitmap3"] = GetBitmapData(m_varianceIconArray[0]);   // blank icon

                // This function fills the data tables for levels two, three and four
                // Four means the text of recommendations.
                FillFootnotes4and7(levelOneKey, ref levelTwoKey, ref levelThreeKey);

                m_levelOneTable.Rows.Add(recommendationRow);
            }

            // Displayed if too few new patients were referred by patients
            if (m_footnoteFlags[(int)EFootNotes.OnlyXPercentReferredByPats_Footnote])
            {
                // Footnote 8
                levelOneKey++;

                // Patient referral block, with its own title and numbering from 1.
                DataRow recommendationRow = m_levelOneTable.NewRow();

                recommendationRow["LevelOneKey"] = levelOneKey;
                recommendationRow["Bitmap1"] = 
                    GetBitmapData(m_varianceIconArray[(int)EFootNotes.OnlyXPercentReferredByPats_Footnote]);
                recommendationRow["Bitmap2"] = GetBitmapData(m_varianceIconArray[0]);    // blank icon
                recommendationRow["Bitmap3"] = GetBitmapData(m_varianceIconArray[0]);   // blank icon

                // This function fills the data tables for levels two, three and four
                // Four means the text of recommendations.
                FillFootnotes8(levelOneKey, ref levelTwoKey, ref levelThreeKey);

                m_levelOneTable.Rows.Add(recommendationRow);
            }

            // Displayed if referrals by doctor/person or marketing are low
            if (m_footnoteFlags[(int)EFootNotes.PatientsReferralsLow_Footnote])
            {
                // Footnote 9
                levelOneKey++;

                // Doctor, person and marketing referral block.
                DataRow recommendationRow = m_levelOneTable.NewRow();

                recommendationRow["LevelOneKey"] = levelOneKey;
                recommendationRow["Bitmap1"] = GetBitmapData(m_varianceIconArray[(int)EFootNotes.PatientsReferralsLow_Footnote]);
                recommendationRow["Bitmap2"] = GetBitmapData(m_varianceIconArray[0]);    // blank icon
                recommendationRow["Bitmap3"] = GetBitmapData(m_varianceIconArray[0]);   // blank icon

                // This function fills the data tables for levels two, three and four
                // Four means the text of recommendations.
                FillFootnotes9(levelOneKey, ref levelTwoKey, ref levelThreeKey);

                m_levelOneTable.Rows.Add(recommendationRow);
            }

            // Displayed if Continuing Care compliance is low
            if (m_footnoteFlags[(int)EFootNotes.LowContCareComplianceRate_Footnote])
            {
                // Footnote 10
                levelOneKey++;

                // Continuing care compliance block, the last level-one entry.
                DataRow recommendationRow = m_levelOneTable.NewRow();

                recommendationRow["LevelOneKey"] = levelOneKey;
                recommendationRow["Bitmap1"] = GetBitmapData(m_varianceIconArray[(int)EFootNotes.LowContCareComplianceRate_Footnote]);
                recommendationRow["Bitmap2"] = GetBitmapData(m_varianceIconArray[0]);    // blank icon
                recommendationRow["Bitmap3"] = GetBitmapData(m_varianceIconArray[0]);   // blank icon

                // This function fills the data tables for levels two, three and four
                // Four means the text of recommendations.
                FillFootnotes10(levelOneKey, ref levelTwoKey, ref levelThreeKey);

                m_levelOneTable.Rows.Add(recommendationRow);
            }
        }

        /// <summary>
        /// One title with two parts of advice, numbered from 1.
        /// </summary>
        private void FillFootnotes10(int levelOneKey, ref int levelTwoKey, ref int levelThreeKey)
        {
            // for Continuing care compliance is low.
            DataRow levelTwoRow = m_levelTwoTable.NewRow();

            // Level-two keys start above 100 and keep growing across all blocks of the run.
            levelTwoKey++;

            levelTwoRow["LevelOneKey"] = levelOneKey;
            levelTwoRow["LevelTwoKey"] = levelTwoKey;
            // Tilte is the level-two caption column; the name must match the dataset column
            // exactly.
            levelTwoRow["Tilte"] = "If Continuing Care compliance is low:";
            
            // Fills data tables for levels three and four using level two data
            levelThreeKey = FillLevelThreeAndFour(levelTwoKey, levelThreeKey,
                m_recommendationsText.m_contCareComplianceIsLow, 
                m_recommendationsText.m_contCareComplianceIsLowPart1, 
                m_recommendationsText.m_contCareComplianceIsLowPart2, true);

            m_levelTwoTable.Rows.Add(levelTwoRow);
        }

        /// <summary>
        /// One title whose advice has only Part1; the null Part2 leaves the second subtitle without
        /// recommendation lines.
        /// </summary>
        private void FillFootnotes9(int levelOneKey, ref int levelTwoKey, ref int levelThreeKey)
        {
            // for low referrals by doctor/person or marketing
            DataRow levelTwoRow = m_levelTwoTable.NewRow();

            levelTwoKey++;

            levelTwoRow["LevelOneKey"] = levelOneKey;
            levelTwoRow["LevelTwoKey"] = levelTwoKey;
            levelTwoRow["Tilte"] = "If the number of New Patients Referred by Doctor/Other, or Marketing are low:";

            // Fills data tables for levels three and four using level two data
            levelThreeKey = FillLevelThreeAndFour(levelTwoKey, levelThreeKey,
                m_recommendationsText.m_numReferredByDoctorAreLow, 
                m_recommendationsText.m_numReferredByDoctorAreLowPart1, null, true);

            m_levelTwoTable.Rows.Add(levelTwoRow);
        }

        /// <summary>
        /// One title with both parts, numbered from 1.
        /// </summary>
        private void FillFootnotes8(int levelOneKey, ref int levelTwoKey, ref int levelThreeKey)
        {
            // for too few patient referrals
            DataRow levelTwoRow = m_levelTwoTable.NewRow();

            levelTwoKey++;

            levelTwoRow["LevelOneKey"] = levelOneKey;
            levelTwoRow["LevelTwoKey"] = levelTwoKey;
            levelTwoRow["Tilte"] = "If the number of patient (internal) referrals is too low:";

            // Fills data tables for levels three and four using level two data
            levelThreeKey = FillLevelThreeAndFour(levelTwoKey, levelThreeKey, 
                m_recommendationsText.m_numPatReferralsTooLow, 
                m_recommendationsText.m_numPatReferralsTooLowPart1,
                m_recommendationsText.m_numPatReferralsTooLowPart2, true);

            m_levelTwoTable.Rows.Add(levelTwoRow);
        }

        /// <summary>
        /// Up to two titles under one level-one row. The A/R title appears only when A/R is
        /// flagged; the over-the-counter title appears whenever the caller's block runs.
        /// </summary>
        private void FillFootnotes5and6(int levelOneKey, ref int levelTwoKey, ref int levelThreeKey)
        {
            DataRow levelTwoRow;

            // for high A/R
            if (m_footnoteFlags[(int)EFootNotes.ARIsHigh_Footnote])
            {
                // A/R advice takes the first title and restarts numbering at 1.
                levelTwoRow = m_levelTwoTable.NewRow();

                levelTwoKey++;

                levelTwoRow["LevelOneKey"] = levelOneKey;
                levelTwoRow["LevelTwoKey"] = levelTwoKey;
                levelTwoRow["Tilte"] =
                    "If your A/R ratio or your A/R over 90 days is too high or your collections are down, consider the following areas:";

                // Fills data tables for levels three and four using level two data
                levelThreeKey = FillLevelThreeAndFour(levelTwoKey, levelThreeKey, 
                    m_recommendationsText.m_yourCollectionsAreDown, m_recommendationsText.m_yourCollectionsAreDownPart1,
                    m_recommendationsText.m_yourCollectionsAreDownPart2, true);

                m_levelTwoTable.Rows.Add(levelTwoRow);
            }

            // for low over-the-counter collections
            if (m_footnoteFlags[(int)EFootNotes.ARIsHigh_Footnote] 
                || m_footnoteFlags[(int)EFootNotes.CollectionsAreDown_Footnote])
            {
                // This condition matches the caller's, so the over-the-counter title is present in
                // every A/R and collections block.
                levelTwoRow = m_levelTwoTable.NewRow();

                levelTwoKey++;

                levelTwoRow["LevelOneKey"] = levelOneKey;
                levelTwoRow["LevelTwoKey"] = levelTwoKey;
                levelTwoRow["Tilte"] = "If over-the-counter collections is too low:";

                // If A/R is flagged, the A/R block above has just restarted the numbering, so this
                // block keeps counting from it. Otherwise it is the first block and restarts at 1.
                bool resetCountFlag = false;

                if (!m_footnoteFlags[(int)EFootNotes.ARIsHigh_Footnote])
                {
                    // Trace: with A/R flagged, the A/R title numbers its subtitles 1 and 2, and
                    // this title continues with 3 and 4.
                    resetCountFlag = true;
                }

                // Fills data tables for levels three and four using level two data
                levelThreeKey = FillLevelThreeAndFour(levelTwoKey, levelThreeKey,
                    m_recommendationsText.m_OTC_CollectionsAreDown,
                    m_recommendationsText.m_OTC_CollectionsAreDownPart1,
                    m_recommendationsText.m_OTC_CollectionsAreDownPart2, resetCountFlag);

                m_levelTwoTable.Rows.Add(levelTwoRow);
            }
        }

        /// <summary>
        /// Writes two titles under one level-one row: case acceptance advice, then amount accepted
        /// advice. The first restarts numbering and the second continues it.
        /// </summary>
        private void FillFootnotes4and7(int levelOneKey, ref int levelTwoKey, ref int levelThreeKey)
        {
            // for low Case Acceptance, combined and single
            DataRow levelTwoRow = m_levelTwoTable.NewRow();

            levelTwoKey++;

            levelTwoRow["LevelOneKey"] = levelOneKey;
            levelTwoRow["LevelTwoKey"] = levelTwoKey;

            // The titles read the case-acceptance flag, because this method also runs when only
            // the new-patient flag is set.
            if (m_footnoteFlags[(int)EFootNotes.CaseAcceptTxAcceptBelowBM_Footnote])
            {
                levelTwoRow["Tilte"] = "If Case Acceptance or New Patient Potential is low:";
            }
            else
            {
                levelTwoRow["Tilte"] = "If Case Acceptance is low:";
            }

            // Fills data tables for levels three and four using level two data
            levelThreeKey = FillLevelThreeAndFour(levelTwoKey, levelThreeKey, 
                m_recommendationsText.m_caseAcceptanceIsLow, m_recommendationsText.m_caseAcceptanceIsLowPart1, 
                null, true);

            m_levelTwoTable.Rows.Add(levelTwoRow);

            // for low amount of treatment accepted, combined and single
            levelTwoRow = m_levelTwoTable.NewRow();

            levelTwoKey++;

            levelTwoRow["LevelOneKey"] = levelOneKey;
            levelTwoRow["LevelTwoKey"] = levelTwoKey;

            if (m_footnoteFlags[(int)EFootNotes.CaseAcceptTxAcceptBelowBM_Footnote])
            {
                levelTwoRow["Tilte"] = "If the amount of treatment accepted is low:";
            }
            else
            {
                levelTwoRow["Tilte"] = "If the amount of treatment accepted by new patients is low:";
            }

            // Fills data tables for levels three and four using level two data
            if (m_footnoteFlags[(int)EFootNotes.CaseAcceptTxAcceptBelowBM_Footnote])
            {
                // With case acceptance flagged both parts are used; resetCount false keeps
                // numbering after the first title.
                levelThreeKey = FillLevelThreeAndFour(levelTwoKey, levelThreeKey,
                    m_recommendationsText.m_amountOfTreatmentAcceptedIsLow,
                    m_recommendationsText.m_amountOfTreatmentAcceptedIsLowPart1,
                    m_recommendationsText.m_amountOfTreatmentAcceptedIsLowPart2, false);
            }
            else
            {
                // On the new-patient path Part2 is null, so the second subtitle gets no
                // recommendation lines.
                levelThreeKey = FillLevelThreeAndFour(levelTwoKey, levelThreeKey,
                    m_recommendationsText.m_amountOfTreatmentAcceptedIsLow,
                    m_recommendationsText.m_amountOfTreatmentAcceptedIsLowPart1,
                    null, false);
            }

            m_levelTwoTable.Rows.Add(levelTwoRow);
        }

        /// <summary>
        /// Writes up to three titles: production down, hygiene down when total office is flagged,
        /// and no-shows. Only the first restarts numbering.
        /// </summary>
        private void FillFootnotes1or2(int levelOneKey, ref int levelTwoKey, ref int levelThreeKey)
        {
            // for Total Office or Dr. Production being down
            DataRow levelTwoRow = m_levelTwoTable.NewRow();

            levelTwoKey++;

            levelTwoRow["LevelOneKey"] = levelOneKey;
            levelTwoRow["LevelTwoKey"] = levelTwoKey;

            if (m_footnoteFlags[(int)EFootNotes.TotalOfficeProdDown_Footnote])
            {
                levelTwoRow["Tilte"] = "If Total Office or Dr. Production is down:";
            }
            else
            {
                levelTwoRow["Tilte"] = "If Total Dr. Production is down:";
            }

            // Fills data tables for levels three and four using level two data
            levelThreeKey = FillLevelThreeAndFour(levelTwoKey, levelThreeKey, 
                m_recommendationsText.m_officeOrDrProdIsDown, m_recommendationsText.m_officeOrDrProdIsDownPart1, 
                m_recommendationsText.m_officeOrDrProdIsDownPart2, true);

            m_levelTwoTable.Rows.Add(levelTwoRow);

            // for Hygiene Production being down
            if (m_footnoteFlags[(int)EFootNotes.TotalOfficeProdDown_Footnote])
            {
                // Hygiene advice is included here when total office production is flagged, whether
                // or not hygiene itself is flagged.
                levelTwoRow = m_levelTwoTable.NewRow();

                levelTwoKey++;

                levelTwoRow["LevelOneKey"] = levelOneKey;
                levelTwoRow["LevelTwoKey"] = levelTwoKey;
                levelTwoRow["Tilte"] = "If Hygiene Production is down:";

                // Fills data tables for levels three and four using level two data 
                levelThreeKey = FillLevelThreeAndFour(levelTwoKey, levelThreeKey, 
                    m_recommendationsText.m_hygieneProductionIsDown, 
                    m_recommendationsText.m_hygieneProductionIsDownPart1, null, false);

                m_levelTwoTable.Rows.Add(levelTwoRow);
            }

            // for a high number of no-shows and cancellations
            levelTwoRow = m_levelTwoTable.NewRow();

            // The no-show title is added on every call of this method.
            levelTwoKey++;

            levelTwoRow["LevelOneKey"] = levelOneKey;
            levelTwoRow["LevelTwoKey"] = levelTwoKey;
            levelTwoRow["Tilte"] = "If there are a high number of no-shows and cancellations:";

            // Fills data tables for levels three and four using level two data
            levelThreeKey = FillLevelThreeAndFour(levelTwoKey, levelThreeKey,
                m_recommendationsText.m_highNumOfNoShows, m_recommendationsText.m_highNumOfNoShowsPart1, 
                m_recommendationsText.m_highNumOfNoShowsPart2, false);

            m_levelTwoTable.Rows.Add(levelTwoRow);
        }

        /// <summary>
        /// The hygiene title restarts at 1, then the no-show title continues the numbering with the
        /// hygiene-specific no-show parts.
        /// </summary>
        private void FillFootnotes3(int levelOneKey, ref int levelTwoKey, ref int levelThreeKey)
        {
            // for Hygiene Production being down
            DataRow levelTwoRow = m_levelTwoTable.NewRow();

            levelTwoKey++;

            levelTwoRow["LevelOneKey"] = levelOneKey;
            levelTwoRow["LevelTwoKey"] = levelTwoKey;
            levelTwoRow["Tilte"] = "If Hygiene Production is down:";

            // Fills data tables for levels three and four using level two data
            levelThreeKey = FillLevelThreeAndFour(levelTwoKey, levelThreeKey,
                m_recommendationsText.m_hygieneProductionIsDown, m_recommendationsText.m_hygieneProductionIsDownPart1, 
                null, true);

            m_levelTwoTable.Rows.Add(levelTwoRow);

            // for a high number of no-shows and cancellations
            levelTwoRow = m_levelTwoTable.NewRow();

            levelTwoKey++;

            levelTwoRow["LevelOneKey"] = levelOneKey;
            levelTwoRow["LevelTwoKey"] = levelTwoKey;
            levelTwoRow["Tilte"] = "If there are a high number of no-shows and cancellations:";

            // Fills data tables for levels three and four using level two data
            levelThreeKey = FillLevelThreeAndFour(levelTwoKey, levelThreeKey,
                m_recommendationsText.m_highNumOfNoShows, m_recommendationsText.m_highNumOfNoShowsPart1ForHyg, 
                m_recommendationsText.m_highNumOfNoShowsPart2ForHyg, false);

            m_levelTwoTable.Rows.Add(levelTwoRow);
        }

        // Fills level three and four tables.
        private int FillLevelThreeAndFour(int levelTwoKey, int levelThreeKey, string[] levelThreeArray,
            string[] levelFourPart1, string[] levelFourPart2, bool resetCount)
        {
            // Subtitle numbers continue from the previous call unless resetCount is true, so
            // advice under one level-one heading can read 1, 2, 3 across several titles.
            if (resetCount)
            {
                m_currentSubTitleNumber = 1;
            }

            // counter starts at the last key used and each subtitle pre-increments it. With
            // levelThreeKey 1000 and three subtitles the keys are 1001, 1002 and 1003, and 1003 is
            // returned for the next call.
            int counter = levelThreeKey;

            // levelThreeArray must not be null, since Length is read; an empty array adds nothing
            // and returns levelThreeKey unchanged.
            for (int arrayNum = 0; arrayNum < levelThreeArray.Length; arrayNum++)
            {
                counter++;

                string[] tempArray = null;

                // Each subtitle row links to its title through levelTwoKey.
                DataRow levelThreeRow = m_levelThreeTable.NewRow();

                levelThreeRow["LevelTwoKey"] = levelTwoKey;
                levelThreeRow["LevelThreeKey"] = counter;
                // Subtitle text is the running number, ". ", and the item; when numbering
                // continued from an earlier title, the first item here can read "3. ".
                levelThreeRow["SubTitle"] = m_currentSubTitleNumber.ToString() + ". " + levelThreeArray[arrayNum];
                m_levelThreeTable.Rows.Add(levelThreeRow);
                
                // Only the first two subtitles get level-four text: Part1 goes under the first and
                // Part2 under the second. A null part yields a subtitle with no recommendations.
                if (arrayNum == 0)
                {
                    tempArray = levelFourPart1;
                }
                else if (arrayNum == 1)
                {
                    tempArray = levelFourPart2;
                }

                int length = 0;

                if (tempArray != null)
                {
                    length = tempArray.Length;
                }
                else
                {
                    length = 0;
                }

                // Each recommendation becomes one level-four row under this subtitle's key;
                // subtitles from the third onward get none.
                for (int rows = 0; rows < length; rows++)
                {
                    DataRow levelFourRow = m_levelFourTable.NewRow();

                    levelFourRow["LevelThreeKey"] = counter;
                    levelFourRow["Recommendation"] = tempArray[rows];

                    m_levelFourTable.Rows.Add(levelFourRow);
                }

                // The number grows for every subtitle, with or without recommendations.
                m_currentSubTitleNumber++;
            }

            // The last key used is handed back so the caller's levelThreeKey stays ahead of every
            // key written.
            return counter;
        }

        // converts Image data type to a byte array
        private byte[] GetBitmapData(Image FlagIcon)
        { 
            byte[] imageData = null;
            // Height and width only size the placeholder array below.
            int imageHeight = FlagIcon.Height;
            int imageWidth = FlagIcon.Width;

            // ConvertTo returns a new array, so this preallocation only supplies the target type.
            imageData = new byte[imageWidth * imageHeight];

            // The cast throws InvalidCastException if the image is not a Bitmap.
            imageData = (byte[])m_ic.ConvertTo((Bitmap)FlagIcon, imageData.GetType());

            // These bytes fill the Bitmap1 to Bitmap3 columns of level-one rows.
            return imageData;
        }

        private bool IncludeGraphs()
        {
            bool temp = false;

            // Checks only the graph options, not whether their sections are selected, so graph
            // tables can be filled for sections that are not printed.
            if (m_databaseData.m_filterOptions.Include_SM_Graphs 
                || m_databaseData.m_filterOptions.IncludeCollectionsGraphs 
                || m_databaseData.m_filterOptions.IncludeContinuingCareGraphs 
                || m_databaseData.m_filterOptions.IncludePatAnalysisGraphs 
                || m_databaseData.m_filterOptions.IncludeProdGraphs)
            {
                temp = true;
            }

            return temp;
        }

        private void FormatGraphs()
        {
            // Shared key counter for the schedule rows and the DataPrevMtdYtdB rows.
            int graphsCounter = 0;

            #region Fill SchedManagement
            // Chart headers and schedule rows go in first. graphsCounter keeps running, so the
            // average-production rows continue its numbering.
            SchedManagementTable = m_DataSet.Tables["SchedManagement"];
            // This table feeds the daily average, case acceptance, referral, collection and
            // patient potential series.
            DataAveDailyProdTable = m_DataSet.Tables["DataPrevMtdYtdB"];
            ChartHeadersTable = m_DataSet.Tables["ChartHeaders"];

            DataRow tempRow;
            
            tempRow = ChartHeadersTable.NewRow();

            // Every chart title gets the as-of date, whether or not its graph is printed.
            tempRow["Production"] = "PRODUCTION as of " + DateUtilities.DateToString(m_databaseData.m_asOfDate, "MM/dd/yyyy");
            tempRow["Collections"] = "COLLECTIONS as of " + DateUtilities.DateToString(m_databaseData.m_asOfDate, "MM/dd/yyyy");
            tempRow["NewPatAnalysis"] = "NEW PATIENT ANALYSIS as of " + DateUtilities.DateToString(m_databaseData.m_asOfDate, "MM/dd/yyyy");
            tempRow["ContinuingCare"] = "CONTINUING CARE as of " + DateUtilities.DateToString(m_databaseData.m_asOfDate, "MM/dd/yyyy");
            tempRow["SchedManagement"] = "SCHEDULE MANAGEMENT as of " + DateUtilities.DateToString(m_databaseData.m_asOfDate, "MM/dd/yyyy");

            ChartHeadersTable.Rows.Add(tempRow);
            
            // add broken appointments records
            tempRow = SchedManagementTable.NewRow();

            // Schedule rows get keys 0, 1 and 2.
            tempRow["smKey"] = graphsCounter;
            graphsCounter++;
            tempRow["smMonthName"] = m_lastMonth;
            // Amounts are stored as values, not money strings.
            tempRow["RevLostFromBrokeAppt"] = m_allProviders.MTD_prevTotalBrokenApptRevenueLost;
            tempRow["DentValueOfUHours"] = m_allProviders.MTD_prevTotalValueOfDentistUnfilledHours;
            tempRow["HygValueOfUHours"] = m_allProviders.MTD_prevTotalValueOfHygienistUnfilledHours;

            SchedManagementTable.Rows.Add(tempRow);

            tempRow = SchedManagementTable.NewRow();

            tempRow["smKey"] = graphsCounter;
            graphsCounter++;
            tempRow["smMonthName"] = m_thisMonth;
            tempRow["RevLostFromBrokeAppt"] = m_allProviders.MTD_totalBrokenApptRevenueLost;
            tempRow["DentValueOfUHours"] = m_allProviders.MTD_totalValueOfDentistUnfilledHours;
            tempRow["HygValueOfUHours"] = m_allProviders.MTD_totalValueOfHygienistUnfilledHours;

            SchedManagementTable.Rows.Add(tempRow);

            tempRow = SchedManagementTable.NewRow();

            tempRow["smKey"] = graphsCounter;
            graphsCounter++;
            tempRow["smMonthName"] = m_nextMonth;
            tempRow["RevLostFromBrokeAppt"] = m_allProviders.Next_totalBrokenApptRevenueLost;
            tempRow["DentValueOfUHours"] = m_allProviders.Next_totalValueOfDentistUnfilledHours;
            tempRow["HygValueOfUHours"] = m_allProviders.Next_totalValueOfHygienistUnfilledHours;

            SchedManagementTable.Rows.Add(tempRow);

            #endregion
            #region Fill dataPrevMtdYtdb

            DataRow dataPrevMtdYtdbRow;

            // fill previous month row
            dataPrevMtdYtdbRow = DataAveDailyProdTable.NewRow();

            // The previous-month row takes the current counter value without incrementing, so it
            // shares its key with the MTD row that follows.
            dataPrevMtdYtdbRow["PMYB_Key"] = graphsCounter;
            dataPrevMtdYtdbRow["MonthName"] = m_lastMonth;

            // Practice, dentist and hygienist daily averages as AllProviders provides them.
            dataPrevMtdYtdbRow["PracticeAveProd"] = m_allProviders.MTD_prevTotalAverageDailyProduction;
            dataPrevMtdYtdbRow["DentistAveProd"] = m_allProviders.MTD_prevTotalDentistAverageDailyProduction;
            dataPrevMtdYtdbRow["HygienistAveProd"] = m_allProviders.MTD_prevTotalHygienistAverageDailyProduction;
            // Percent values are stored as fractions (for example 85 becomes 0.85), presumably for
            // percent-formatted chart axes. The benchmark row supplies its own values.
            dataPrevMtdYtdbRow["TxCaseAccept"] = (decimal)m_allProviders.ProductionData.MTD_prevTotalAmountOfTxAccepted_percent / 100;
            dataPrevMtdYtdbRow["RefByPatient"] = m_databaseData.Patient_Data.MTD_prevPercentOfNewPatientsReferredBYPatient / 100;
            dataPrevMtdYtdbRow["RefByDoctor"] = m_databaseData.Patient_Data.MTD_prevPercentOfNewPatientsReferredBYDrPerson / 100;
            dataPrevMtdYtdbRow["RefByMarketing"] = m_databaseData.Patient_Data.MTD_prevPercentOfNewPatientsReferredBYMarketing / 100;
            dataPrevMtdYtdbRow["NewPatCaseAccept"] = m_databaseData.Patient_Data.MTD_prevPercentOfTxAccepted / 100;
            // Collections percentages can be negative in the source data; the absolute value keeps
            // the chart bars positive.
            dataPrevMtdYtdbRow["AdjustedCollections"] = AbsoluteValue((decimal)m_allProviders.CollectionsData.MTD_prevAdjustedCollections_percent / 100);
            dataPrevMtdYtdbRow["OTCCollections"] = AbsoluteValue((decimal)m_allProviders.CollectionsData.MTD_prevOTCCollections_percent / 100);
            // Patient potential is a money amount and is not divided by 100.
            dataPrevMtdYtdbRow["PatientPotential"] = m_databaseData.Patient_Data.MTD_prevAverageNewPatientPotential;
            
            DataAveDailyProdTable.Rows.Add(dataPrevMtdYtdbRow);
            
            // fill MTD row
            dataPrevMtdYtdbRow = DataAveDailyProdTable.NewRow();

            // Keys so far: schedule rows 0 to 2, the previous month row 3, this MTD row also 3,
            // then YTD 4 and benchmark 5.
            dataPrevMtdYtdbRow["PMYB_Key"] = graphsCounter;
            graphsCounter++;
            dataPrevMtdYtdbRow["MonthName"] = m_thisMonth;

            dataPrevMtdYtdbRow["PracticeAveProd"] = m_allProviders.MTD_totalAverageDailyProduction;
            dataPrevMtdYtdbRow["DentistAveProd"] = m_allProviders.MTD_totalDentistAverageDailyProduction;
            dataPrevMtdYtdbRow["HygienistAveProd"] = m_allProviders.MTD_totalHygienistAverageDailyProduction;
            dataPrevMtdYtdbRow["TxCaseAccept"] = (decimal)m_allProviders.ProductionData.MTD_totalAmountOfTxAccepted_percent / 100;
            dataPrevMtdYtdbRow["RefByPatient"] = m_databaseData.Patient_Data.MTD_percentOfNewPatientsReferredBYPatient / 100;
            dataPrevMtdYtdbRow["RefByDoctor"] = m_databaseData.Patient_Data.MTD_percentOfNewPatientsReferredBYDrPerson / 100;
            dataPrevMtdYtdbRow["RefByMarketing"] = m_databaseData.Patient_Data.MTD_percentOfNewPatientsReferredBYMarketing / 100;
            dataPrevMtdYtdbRow["NewPatCaseAccept"] = m_databaseData.Patient_Data.MTD_percentOfTxAccepted / 100;
            dataPrevMtdYtdbRow["AdjustedCollections"] = AbsoluteValue((decimal)m_allProviders.CollectionsData.MTD_actualAdjustedCollections_percent / 100);
            dataPrevMtdYtdbRow["OTCCollections"] = AbsoluteValue((decimal)m_allProviders.CollectionsData.MTD_actualOTCCollections_percent / 100);
            dataPrevMtdYtdbRow["PatientPotential"] = m_databaseData.Patient_Data.MTD_averageNewPatientPotential;

            DataAveDailyProdTable.Rows.Add(dataPrevMtdYtdbRow);

            // fill YTD row
            dataPrevMtdYtdbRow = DataAveDailyProdTable.NewRow();

            dataPrevMtdYtdbRow["PMYB_Key"] = graphsCounter;
            graphsCounter++;
            // The YTD row's label is the literal "YTD".
            dataPrevMtdYtdbRow["MonthName"] = "YTD";

            dataPrevMtdYtdbRow["PracticeAveProd"] = m_allProviders.YTD_totalAverageDailyProduction;
            dataPrevMtdYtdbRow["DentistAveProd"] = m_allProviders.YTD_totalDentistAverageDailyProduction;
            dataPrevMtdYtdbRow["HygienistAveProd"] = m_allProviders.YTD_totalHygienistAverageDailyProduction;
            dataPrevMtdYtdbRow["TxCaseAccept"] = (decimal)m_allProviders.ProductionData.YTD_totalAmountOfTxAccepted_percent / 100;
            dataPrevMtdYtdbRow["RefByPatient"] = m_databaseData.Patient_Data.YTD_percentOfNewPatientsReferredBYPatient / 100;
            dataPrevMtdYtdbRow["RefByDoctor"] = m_databaseData.Patient_Data.YTD_percentOfNewPatientsReferredBYDrPerson / 100;
            dataPrevMtdYtdbRow["RefByMarketing"] = m_databaseData.Patient_Data.YTD_percentOfNewPatientsReferredBYMarketing / 100;
            dataPrevMtdYtdbRow["NewPatCaseAccept"] = m_databaseData.Patient_Data.YTD_percentOfTxAccepted / 100;
            dataPrevMtdYtdbRow["AdjustedCollections"] = AbsoluteValue((decimal)m_allProviders.CollectionsData.YTD_actualAdjustedCollections_percent / 100);
            dataPrevMtdYtdbRow["OTCCollections"] = AbsoluteValue((decimal)m_allProviders.CollectionsData.YTD_actualOTCCollections_percent / 100);
            dataPrevMtdYtdbRow["PatientPotential"] = m_databaseData.Patient_Data.YTD_averageNewPatientPotential;

            DataAveDailyProdTable.Rows.Add(dataPrevMtdYtdbRow);

            // fill Benchmark row
            dataPrevMtdYtdbRow = DataAveDailyProdTable.NewRow();

            // The benchmark row uses MTD benchmarks (multiplier 1) for the active patient base.
            dataPrevMtdYtdbRow["PMYB_Key"] = graphsCounter;
            graphsCounter++;
            dataPrevMtdYtdbRow["MonthName"] = "Benchmark";

            // Daily average benchmarks from the production benchmarks, computed from the active
            // patient base.
            dataPrevMtdYtdbRow["PracticeAveProd"] = m_productionBenchmarks.AverageDailyProductionMTDBenchmark(
                (decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1);
            dataPrevMtdYtdbRow["DentistAveProd"] = m_productionBenchmarks.DentistAverageDailyProductionMTDBenchmark(
                (decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1);
            dataPrevMtdYtdbRow["HygienistAveProd"] = m_productionBenchmarks.HygienistAverageDailyProductionMTDBenchmark(
                (decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1);
            dataPrevMtdYtdbRow["TxCaseAccept"] = m_productionBenchmarks.GetAmountOfTxAcceptedMTDBenchmark(
                (decimal)m_databaseData.m_numActivePatientBaseByLastVisit, 1);
            // Referral, acceptance and collection benchmarks come from OtherBenchmarks without
            // arguments.
            dataPrevMtdYtdbRow["RefByPatient"] = m_otherBenchmarks.NumOfNewPatientsReferredBYPatientMTDBenchmark();
            dataPrevMtdYtdbRow["RefByDoctor"] = m_otherBenchmarks.NumOfNewPatientsReferredBYDoctorPersonMTDBenchmark();
            dataPrevMtdYtdbRow["RefByMarketing"] = m_otherBenchmarks.NumOfNewPatientsReferredBYMarketingMTDBenchmark();
            dataPrevMtdYtdbRow["NewPatCaseAccept"] = m_otherBenchmarks.GetAmountAcceptedByNewPatientsMTDBenchmark();
            dataPrevMtdYtdbRow["AdjustedCollections"] = m_otherBenchmarks.GetAdjustedCollectionsMTDBenchmark();
            dataPrevMtdYtdbRow["OTCCollections"] = m_otherBenchmarks.GetOverTheCounterCollectionsMTDBenchmark();
            dataPrevMtdYtdbRow["PatientPotential"] = m_otherBenchmarks.AverageNewPatientsPotentialMTDBenchmark();

            DataAveDailyProdTable.Rows.Add(dataPrevMtdYtdbRow);
            #endregion

            // format the Collections graph here:
            FormatCollectionsGraph();

            // format the Cont Care graph here:
            FormatContCareGraph();
        }

        private void FormatMainInfo()
        {
            // Reused 0 or 1 switch for each graph column.
            int tempValue = 0;

            m_mainInfoTable = m_DataSet.Tables["MainInfo"];

            DataRow tempRow = m_mainInfoTable.NewRow();

            // if graph boxes are checked for selected sections, set the flag to 1 for that setion's graphs; 
            if (m_databaseData.m_filterOptions.IncludeProdGraphs
                && m_databaseData.m_filterOptions.Production)
            {
                // Trace: IncludeProdGraphs on but Production off stores 0, so the production graph
                // page stays hidden even though FormatGraphs filled its data.
                tempValue = 1;
            }
            else
            {
                tempValue = 0;
            }

            tempRow["GraphsProduction"] = tempValue;

            if (m_databaseData.m_filterOptions.IncludeCollectionsGraphs 
                && m_databaseData.m_filterOptions.Collections)
            {
                tempValue = 1;
            }
            else
            {
                tempValue = 0;
            }

            tempRow["GraphsCollections"] = tempValue;

            if (m_databaseData.m_filterOptions.IncludePatAnalysisGraphs 
                && m_databaseData.m_filterOptions.NewPatAnalysis)
            {
                tempValue = 1;
            }
            else
            {
                tempValue = 0;
            }

            tempRow["GraphsAnalysis"] = tempValue;

            if (m_databaseData.m_filterOptions.Include_SM_Graphs
                && m_databaseData.m_filterOptions.ScheduleManagement)
            {
                tempValue = 1;
            }
            else
            {
                tempValue = 0;
            }

            tempRow["GraphsScheduleMan"] = tempValue;

            if (m_databaseData.m_filterOptions.IncludeContinuingCareGraphs 
                && m_databaseData.m_filterOptions.ContinuingCare)
            {
                tempValue = 1;
            }
            else
            {
                tempValue = 0;
            }

            tempRow["GraphContCare"] = tempValue;

            // if footnotes is selected, set Recommendations flag to 1, otherwise set it to 0

            bool footnoteOccurred = false;

            // The recommendations page is enabled only if footnotes are requested and at least one
            // metric was flagged. Otherwise the page would be empty.
            foreach (bool footNote in m_footnoteFlags)
            {
                // The loop does not stop at the first true entry; the result is the same either
                // way.
                if (footNote)
                {
                    footnoteOccurred = true;
                }
            }
            
            // Example: footnotes requested but no metric below benchmark stores 0.
            if (m_databaseData.m_filterOptions.IncludeFootnotes && footnoteOccurred != false)
            {
                tempRow["Recommendations"] = 1;
            }
            else
            {
                tempRow["Recommendations"] = 0;
            }

            // The report date here is today in MM/dd/yyyy, separate from the cover page's longer
            // text.
            tempRow["ReportDate"] = DateUtilities.DateToString(DateTime.Today, "MM/dd/yyyy");

            m_mainInfoTable.Rows.Add(tempRow);
        }

        /// <summary>
        /// Three points are plotted: last month, this month and the benchmark. The ratios come from
        /// FillARRatios.
        /// </summary>
        private void FormatCollectionsGraph()
        {
            // Keys 0, 1 and 2 for last month, this month and benchmark.
            int tempSubscript = 0;

            CollectionsTable = m_DataSet.Tables["CollectionsData"];

            DataRow tempRow;

            tempRow = CollectionsTable.NewRow();

            tempRow["C_Key"] = tempSubscript;
            tempSubscript++;
            tempRow["CMonthName"] = m_lastMonth;
            // The ratio is stored as is, for example 1.50, while the over-90 share below is
            // divided by 100.
            tempRow["ARtoProduction"] = MTD_prevARBalanceRatio;
            tempRow["ARover90Days"] = m_databaseData.AR_balanceData.MTD_prevAR_Over90Percent / 100;

            CollectionsTable.Rows.Add(tempRow);

            tempRow = CollectionsTable.NewRow();

            tempRow["C_Key"] = tempSubscript;
            tempSubscript++;
            tempRow["CMonthName"] = m_thisMonth;
            tempRow["ARtoProduction"] = MTD_ActualARBalanceRatio;
            tempRow["ARover90Days"] = m_databaseData.AR_balanceData.MTD_ActualAR_Over90Percent / 100;

            CollectionsTable.Rows.Add(tempRow);

            tempRow = CollectionsTable.NewRow();

            tempRow["C_Key"] = tempSubscript;
            tempSubscript++;
            tempRow["CMonthName"] = "Benchmark";
            // Benchmark point from OtherBenchmarks.
            tempRow["ARtoProduction"] = m_otherBenchmarks.GetAccountsReceivableMTDBenchmark();
            tempRow["ARover90Days"] = m_otherBenchmarks.GetAROver90DaysMTDBenchmark();

            CollectionsTable.Rows.Add(tempRow);
        }

        private void FormatContCareGraph()
        {
            // fill up the continuing care graph records
            int tempSubscript = 0;

            // Four rows keyed 0 to 3.
            ContCareTable = m_DataSet.Tables["ContCare"];

            DataRow tempRow;

            tempRow = ContCareTable.NewRow();

            tempRow["ccKey"] = tempSubscript;
            tempSubscript++;
            // Literal caption "Prior" for the overdue column.
            tempRow["ccMonthName"] = "Prior";
            // Four points are plotted: prior overdue, last month, this month and next month, each
            // as a fraction.
            tempRow["PatsDueWithAppt"] = m_databaseData.Patient_Data.Prior_overduePatientsDueWithApptPercentOfCCPatientsDue / 100;

            ContCareTable.Rows.Add(tempRow);

            tempRow = ContCareTable.NewRow();

            tempRow["ccKey"] = tempSubscript;
            tempSubscript++;
            tempRow["ccMonthName"] = m_lastMonth;
            tempRow["PatsDueWithAppt"] = m_databaseData.Patient_Data.MTD_prevPatientsDueWithApptPercentOfCCPatientsDue / 100;

            ContCareTable.Rows.Add(tempRow);

            tempRow = ContCareTable.NewRow();

            tempRow["ccKey"] = tempSubscript;
            tempSubscript++;
            tempRow["ccMonthName"] = m_thisMonth;
            tempRow["PatsDueWithAppt"] = m_databaseData.Patient_Data.MTD_patientsDueWithApptPercentOfCCPatientsDue / 100;

            ContCareTable.Rows.Add(tempRow);

            tempRow = ContCareTable.NewRow();

            tempRow["ccKey"] = tempSubscript;
            tempSubscript++;
            tempRow["ccMonthName"] = m_nextMonth;
            tempRow["PatsDueWithAppt"] = m_databaseData.Patient_Data.NextMonth_patientsDueWithApptPercentOfCCPatientsDue / 100;

            ContCareTable.Rows.Add(tempRow);
        }

        /// <summary>
        /// Writes the schedule management header and one Practice Totals block of ten rows across
        /// previous month, MTD, next month and YTD. No row here has a benchmark or raises a
        /// footnote; every flag cell uses the white filler.
        /// </summary>
        private void FormatScheduleManagement(string sectionName, int totTypeKey, EOuterSectionKey OuterSectionKey)
        {
            int tempTotTypeKey = totTypeKey;

            SectionData tempSectionData = new SectionData();
            tempSectionData.SectionKey = (int)OuterSectionKey;

            tempSectionData.SectionName = sectionName + " as of " +
                DateUtilities.DateToString(m_databaseData.m_asOfDate, "MM/dd/yyyy");
            tempSectionData.ActivePatBase = m_databaseData.m_numActivePatientBaseByLastVisit.ToString("#,0");
            tempSectionData.MTDstring = "";
            tempSectionData.YTDstring = "";
            // SectionType 2 is the four-month layout; the Benchmark header holds next month's
            // caption instead of a benchmark.
            tempSectionData.SectionType = 2;

            tempSectionData.PrevActual = DateUtilities.DateToString(m_databaseData.m_firstDayOfPreviousMonth, "MMM yy");
            tempSectionData.Actual = "MTD " + DateUtilities.DateToString(m_databaseData.m_firstDayOfThisMonth, "MMM yy");
            // The Benchmark caption column carries next month's label; NextActual carries the same
            // label.
            tempSectionData.Benchmark = DateUtilities.DateToString(m_databaseData.m_firstDayOfNextMonth, "MMM yy");
            tempSectionData.Variance = "";
            tempSectionData.YTDActual = "YTD " + DateUtilities.DateToString(m_databaseData.m_asOfDate, "MMM yy");
            tempSectionData.YTDBenchmark = "";
            tempSectionData.YTDVariance = "";
            tempSectionData.NextActual = DateUtilities.DateToString(m_databaseData.m_firstDayOfNextMonth, "MMM yy");

            AddSectionData(tempSectionData);

            // add to the totalstype
            AddTotalsType(tempTotTypeKey, "Practice Totals", (int)OuterSectionKey);

            // One RowData reused for all ten rows.
            RowData tempRow = new RowData();
            
            tempRow.TotalsTypeKey = tempTotTypeKey;
            tempRow.Name = "Dentist Average Hourly Production";
            tempRow.PrevActual = m_allProviders.MTD_prevTotalDentistAverageHourlyProductionString;
            tempRow.Actual = m_allProviders.MTD_totalDentistAverageHourlyProductionString;
            tempRow.BenchMark = "";
            tempRow.Variance = "";
            // MTD_Next holds the next-month figure shown in the third column.
            tempRow.MTD_Next = m_allProviders.Next_totalDentistAverageHourlyProductionString;
            tempRow.YTD_Actual = m_allProviders.YTD_totalDentistAverageHourlyProductionString;
            tempRow.YTD_BenchMark = "";
            tempRow.YTD_Variance = "";
            tempRow.PrevActualPercent = "";
            tempRow.ActualPercent = "";
            tempRow.YTD_percent = "";
            tempRow.FlagIcon = m_varianceIconArray[0];
            tempRow.TotalID = 0;
            tempRow.YTD_FlagIcon = m_varianceIconArray[0];
            tempRow.RowType = ERowColumnType.FourMonthRightJustified;

            AddTotPracRow(tempRow);

            tempRow.TotalsTypeKey = tempTotTypeKey;
            tempRow.Name = "Dentist Unfilled Hours";
            tempRow.PrevActual = m_allProviders.MTD_prevTotalDentistUnfilledHoursString;
            tempRow.Actual = m_allProviders.MTD_totalDentistUnfilledHoursString;
            tempRow.BenchMark = "";
            tempRow.Variance = "";
            tempRow.MTD_Next = m_allProviders.Next_totalDentistUnfilledHoursString;
            tempRow.YTD_Actual = m_allProviders.YTD_totalDentistUnfilledHoursString;
            tempRow.YTD_BenchMark = "";
            tempRow.YTD_Variance = "";
            tempRow.PrevActualPercent = "";
            tempRow.ActualPercent = "";
            tempRow.YTD_percent = "";
            tempRow.FlagIcon = m_varianceIconArray[0];
            tempRow.TotalID = 0;
            tempRow.YTD_FlagIcon = m_varianceIconArray[0];
            tempRow.RowType = ERowColumnType.FourMonthRightJustified;

            AddTotPracRow(tempRow);


            tempRow.TotalsTypeKey = tempTotTypeKey;
            tempRow.Name = "Hygienist Average Hourly Production";
            tempRow.PrevActual = m_allProviders.MTD_prevTotalHygienistAverageHourlyProductionString;
            tempRow.Actual = m_allProviders.MTD_totalHygienistAverageHourlyProductionString;
            tempRow.BenchMark = "";
            tempRow.Variance = "";
            tempRow.MTD_Next = m_allProviders.Next_totalHygienistAverageHourlyProductionString;
            tempRow.YTD_Actual = m_allProviders.YTD_totalHygienistAverageHourlyProductionString;
            tempRow.YTD_BenchMark = "";
            tempRow.YTD_Variance = "";
            tempRow.PrevActualPercent = "";
            tempRow.ActualPercent = "";
            tempRow.YTD_percent = "";
            tempRow.FlagIcon = m_varianceIconArray[0];
            tempRow.TotalID = 0;
            tempRow.YTD_FlagIcon = m_varianceIconArray[0];
            tempRow.RowType = ERowColumnType.FourMonthRightJustified;

            AddTotPracRow(tempRow);

            tempRow.TotalsTypeKey = tempTotTypeKey;
            tempRow.Name = "Hygienist Unfilled Hours";
            tempRow.PrevActual = m_allProviders.MTD_prevTotalHygienistUnfilledHoursString;
            tempRow.Actual = m_allProviders.MTD_totalHygienistUnfilledHoursString;
            tempRow.BenchMark = "";
            tempRow.Variance = "";
            tempRow.MTD_Next = m_allProviders.Next_totalHygienistUnfilledHoursString;
            tempRow.YTD_Actual = m_allProviders.YTD_totalHygienistUnfilledHoursString;
            tempRow.YTD_BenchMark = "";
            tempRow.YTD_Variance = "";
            tempRow.PrevActualPercent = "";
            tempRow.ActualPercent = "";
            tempRow.YTD_percent = "";
            tempRow.FlagIcon = m_varianceIconArray[0];
            tempRow.TotalID = 0;
            tempRow.YTD_FlagIcon = m_varianceIconArray[0];
            tempRow.RowType = ERowColumnType.FourMonthRightJustified;

            AddTotPracRow(tempRow);

            tempRow.TotalsTypeKey = tempTotTypeKey;
            // Scheduled hours are the base of the percentage column, so each period shows 100%.
            tempRow.Name = "Scheduled Hours";
            tempRow.PrevActual = Utilities.GetMoneyString(m_allProviders.MTD_prevTotalScheduledHours, true);
            tempRow.Actual = Utilities.GetMoneyString(m_allProviders.MTD_totalScheduledHours, true);
            tempRow.BenchMark = "";
            tempRow.Variance = "";
            tempRow.MTD_Next = Utilities.GetMoneyString(m_allProviders.Next_totalScheduledHours, true);
            tempRow.YTD_Actual = Utilities.GetMoneyString(m_allProviders.YTD_totalScheduledHours, true);
            tempRow.YTD_BenchMark = "";
            tempRow.YTD_Variance = "";
            tempRow.PrevActualPercent = "100%";
            tempRow.ActualPercent = "100%";
            // This row sets MTD_Percent; later rows reset it to empty, but the four rows before it
            // never set it and keep the RowData's initial value.
            tempRow.MTD_Percent = "100%";
            tempRow.YTD_percent = "100%";
            tempRow.FlagIcon = m_varianceIconArray[0];
            tempRow.TotalID = 0;
            tempRow.YTD_FlagIcon = m_varianceIconArray[0];
            tempRow.RowType = ERowColumnType.FourMonthRightJustified;

            AddTotPracRow(tempRow);

            tempRow.TotalsTypeKey = tempTotTypeKey;
            // Broken appointment counts formatted with group separators.
            tempRow.Name = "# of Broken Appointments not re-appointed";
            tempRow.PrevActual = m_allProviders.MTD_prevTotalBrokenAppointments.ToString("#,0");
            tempRow.Actual = m_allProviders.MTD_totalBrokenAppointments.ToString("#,0");
            tempRow.BenchMark = "";
            tempRow.Variance = "";
            tempRow.MTD_Next = m_allProviders.Next_totalBrokenAppointments.ToString("#,0");
            tempRow.YTD_Actual = m_allProviders.YTD_totalBrokenAppointments.ToString("#,0");
            tempRow.YTD_BenchMark = "";
            tempRow.YTD_Variance = "";
            tempRow.PrevActualPercent = "";
            tempRow.ActualPercent = "";
            tempRow.MTD_Percent = "";
            tempRow.YTD_percent = "";
            tempRow.FlagIcon = m_varianceIconArray[0];
            tempRow.TotalID = 0;
            tempRow.YTD_FlagIcon = m_varianceIconArray[0];
            tempRow.RowType = ERowColumnType.FourMonthRightJustified;

            AddTotPracRow(tempRow);

            tempRow.TotalsTypeKey = tempTotTypeKey;
            tempRow.Name = "Scheduled Hours for Broken Appts";
            tempRow.PrevActual = Utilities.GetMoneyString(m_allProviders.MTD_prevTotalBrokenApptScheduledHours, true);
            tempRow.Actual = Utilities.GetMoneyString(m_allProviders.MTD_totalBrokenApptScheduledHours, true);
            tempRow.BenchMark = "";
            tempRow.Variance = "";
            tempRow.MTD_Next = Utilities.GetMoneyString(m_allProviders.Next_totalBrokenApptScheduledHours, true);
            tempRow.YTD_Actual = Utilities.GetMoneyString(m_allProviders.YTD_totalBrokenApptScheduledHours, true);
            tempRow.YTD_BenchMark = "";
            tempRow.YTD_Variance = "";
            // Broken appointment hours as a share of scheduled hours per period.
            tempRow.PrevActualPercent = m_allProviders.MTD_prevTotalBrokenApptPercentOfScheduled.ToString() + "%";
            tempRow.ActualPercent = m_allProviders.MTD_totalBrokenApptPercentOfScheduled.ToString() + "%";
            tempRow.MTD_Percent = m_allProviders.Next_totalBrokenApptPercentOfScheduled.ToString() + "%";
            tempRow.YTD_percent = m_allProviders.YTD_totalBrokenApptPercentOfScheduled.ToString() + "%";
            tempRow.FlagIcon = m_varianceIconArray[0];
            tempRow.TotalID = 0;
            tempRow.YTD_FlagIcon = m_varianceIconArray[0];
            tempRow.RowType = ERowColumnType.FourMonthRightJustified;

            AddTotPracRow(tempRow);

            tempRow.TotalsTypeKey = tempTotTypeKey;
            // Revenue lost from broken appointments for each period, without a benchmark.
            tempRow.Name = "Revenue Lost from Broken Appointments";
            tempRow.PrevActual = Utilities.GetMoneyString(m_allProviders.MTD_prevTotalBrokenApptRevenueLost, true);
            tempRow.Actual = Utilities.GetMoneyString(m_allProviders.MTD_totalBrokenApptRevenueLost, true);
            tempRow.BenchMark = "";
            tempRow.Variance = "";
            tempRow.MTD_Next = Utilities.GetMoneyString(m_allProviders.Next_totalBrokenApptRevenueLost, true);
            tempRow.YTD_Actual = Utilities.GetMoneyString(m_allProviders.YTD_totalBrokenApptRevenueLost, true);
            tempRow.YTD_BenchMark = "";
            tempRow.YTD_Variance = "";
            tempRow.PrevActualPercent = "";
            tempRow.ActualPercent = "";
            tempRow.MTD_Percent = "";
            tempRow.YTD_percent = "";
            tempRow.FlagIcon = m_varianceIconArray[0];
            tempRow.TotalID = 0;
            tempRow.YTD_FlagIcon = m_varianceIconArray[0];
            tempRow.RowType = ERowColumnType.FourMonthRightJustified;

            AddTotPracRow(tempRow);

            tempRow.TotalsTypeKey = tempTotTypeKey;
            // Value of unfilled dentist hours; the hygienist row follows the same pattern.
            tempRow.Name = "Value of Dentist Unfilled Hours";
            tempRow.PrevActual = Utilities.GetMoneyString(m_allProviders.MTD_prevTotalValueOfDentistUnfilledHours, true);
            tempRow.Actual = Utilities.GetMoneyString(m_allProviders.MTD_totalValueOfDentistUnfilledHours, true);
            tempRow.BenchMark = "";
            tempRow.Variance = "";
            tempRow.MTD_Next = Utilities.GetMoneyString(m_allProviders.Next_totalValueOfDentistUnfilledHours, true);
            tempRow.YTD_Actual = Utilities.GetMoneyString(m_allProviders.YTD_totalValueOfDentistUnfilledHours, true);
            tempRow.YTD_BenchMark = "";
            tempRow.YTD_Variance = "";
            tempRow.PrevActualPercent = "";
            tempRow.ActualPercent = "";
            tempRow.MTD_Percent = "";
            tempRow.YTD_percent = "";
            tempRow.FlagIcon = m_varianceIconArray[0];
            tempRow.TotalID = 0;
            tempRow.YTD_FlagIcon = m_varianceIconArray[0];
            tempRow.RowType = ERowColumnType.FourMonthRightJustified;

            AddTotPracRow(tempRow);

            tempRow.TotalsTypeKey = tempTotTypeKey;
            tempRow.Name = "Value of Hygienist Unfilled Hours";
            tempRow.PrevActual = Utilities.GetMoneyString(m_allProviders.MTD_prevTotalValueOfHygienistUnfilledHours, true);
            tempRow.Actual = Utilities.GetMoneyString(m_allProviders.MTD_totalValueOfHygienistUnfilledHours, true);
            tempRow.BenchMark = "";
            tempRow.Variance = "";
            tempRow.MTD_Next = Utilities.GetMoneyString(m_allProviders.Next_totalValueOfHygienistUnfilledHours, true);
            tempRow.YTD_Actual = Utilities.GetMoneyString(m_allProviders.YTD_totalValueOfHygienistUnfilledHours, true);
            tempRow.YTD_BenchMark = "";
            tempRow.YTD_Variance = "";
            tempRow.PrevActualPercent = "";
            tempRow.ActualPercent = "";
            tempRow.MTD_Percent = "";
            tempRow.YTD_percent = "";
            tempRow.FlagIcon = m_varianceIconArray[0];
            tempRow.TotalID = 0;
            tempRow.YTD_FlagIcon = m_varianceIconArray[0];
            tempRow.RowType = ERowColumnType.FourMonthRightJustified;

            AddTotPracRow(tempRow);
        }

        /// <summary>
        /// Adds exactly one aged-A/R row, from the current month's buckets. The table reference is
        /// fetched once and kept.
        /// </summary>
        private void AddAgedAccountsReceivable()
        {
            if (m_AgedAccountsDataTable == null)
            {
                m_AgedAccountsDataTable = m_DataSet.Tables["AgedAccounts"];
            }

            DataRow tempDataRow = m_AgedAccountsDataTable.NewRow();

            // Bucket amounts as money strings for A/R and for pending claims, each with a balance
            // total.
            tempDataRow["AR_current"] = Utilities.GetMoneyString(m_databaseData.AR_balanceData.MTD_ActualAR_Current, true);
            tempDataRow["AR_3160"] = Utilities.GetMoneyString(m_databaseData.AR_balanceData.MTD_ActualAR_3160, true);
            tempDataRow["AR_6190"] = Utilities.GetMoneyString(m_databaseData.AR_balanceData.MTD_ActualAR_6190, true);
            tempDataRow["AR_over90"] = Utilities.GetMoneyString(m_databaseData.AR_balanceData.MTD_ActualAR_Over90, true);
            tempDataRow["AR_balance"] = Utilities.GetMoneyString(m_databaseData.AR_balanceData.MTD_ActualAR_Balance, true);
            tempDataRow["Pend_current"] = Utilities.GetMoneyString(m_databaseData.AR_balanceData.MTD_PendingClaim_Current, true);
            tempDataRow["Pend_3160"] = Utilities.GetMoneyString(m_databaseData.AR_balanceData.MTD_PendingClaim_3160, true);
            tempDataRow["Pend_6190"] = Utilities.GetMoneyString(m_databaseData.AR_balanceData.MTD_PendingClaim_6190, true);
            tempDataRow["Pend_over90"] = Utilities.GetMoneyString(m_databaseData.AR_balanceData.MTD_PendingClaim_Over90, true);
            tempDataRow["Pend_balance"] = Utilities.GetMoneyString(m_databaseData.AR_balanceData.MTD_PendingClaim_Balance, true);
            // Bucket shares are printed unrounded with "%" appended.
            tempDataRow["ARpercentCurrent"] = m_databaseData.AR_balanceData.MTD_ActualAR_CurrentPercent.ToString() + "%";
            tempDataRow["ARpercent3160"] = m_databaseData.AR_balanceData.MTD_ActualAR_3160Percent.ToString() + "%";
            tempDataRow["ARpercent6190"] = m_databaseData.AR_balanceData.MTD_ActualAR_6190Percent.ToString() + "%";
            tempDataRow["ARpercentOver90"] = m_databaseData.AR_balanceData.MTD_ActualAR_Over90Percent.ToString() + "%";
            // The balance share comes from MTD_prevARBalancePercent, while the other shares in
            // this row use current-month fields.
            tempDataRow["ARpercentBalance"] = m_databaseData.AR_balanceData.MTD_prevARBalancePercent.ToString() + "%";
            tempDataRow["Pend_per_current"] = m_databaseData.AR_balanceData.MTD_PendingClaim_CurrentPercent.ToString() + "%";
            tempDataRow["Pend_per_3160"] = m_databaseData.AR_balanceData.MTD_PendingClaim_3160Percent.ToString() + "%";
            tempDataRow["Pend_per_6190"] = m_databaseData.AR_balanceData.MTD_PendingClaim_6190Percent.ToString() + "%";
            tempDataRow["Pend_per_over90"] = m_databaseData.AR_balanceData.MTD_PendingClaim_Over90Percent.ToString() + "%";
            tempDataRow["Pend_per_balance"] = m_databaseData.AR_balanceData.MTD_PendingClaim_BalancePercent.ToString() + "%";

            // One call adds one row; FormatCollectionsTotals calls this once per run.
            m_AgedAccountsDataTable.Rows.Add(tempDataRow);
        }

        /// <summary>
        /// Fetches the SectionData table once, then adds one header row per call.
        /// </summary>
        private void AddSectionData(SectionData tmpSectionData)
        {
            if (m_SectionDataDataTable == null)
            {
                m_SectionDataDataTable =  m_DataSet.Tables["SectionData"];
            }

            // add the SectionData Row
            DataRow tempDataRow = m_SectionDataDataTable.NewRow();

            // Every SectionData field is copied, including NextActual, which only the schedule
            // management header sets.
            tempDataRow["SectionKey"] = tmpSectionData.SectionKey;
            tempDataRow["SectionName"] = tmpSectionData.SectionName;
            tempDataRow["ActivePatBase"] = tmpSectionData.ActivePatBase;
            tempDataRow["MTDstring"] = tmpSectionData.MTDstring;
            tempDataRow["YTDstring"] = tmpSectionData.YTDstring;
            tempDataRow["SectionType"] = tmpSectionData.SectionType;
            tempDataRow["PrevActual"] = tmpSectionData.PrevActual;
            tempDataRow["Actual"] = tmpSectionData.Actual;
            tempDataRow["Benchmark"] = tmpSectionData.Benchmark;
            tempDataRow["Variance"] = tmpSectionData.Variance;
            tempDataRow["YTDActual"] = tmpSectionData.YTDActual;
            tempDataRow["YTDBenchmark"] = tmpSectionData.YTDBenchmark;
            tempDataRow["YTDVariance"] = tmpSectionData.YTDVariance;
            tempDataRow["NextActual"] = tmpSectionData.NextActual;

            // One header row per call.
            m_SectionDataDataTable.Rows.Add(tempDataRow);
        }

        /// <summary>
        /// Each TotalsTypeKey must be unique, because PracticeTotals rows are grouped under it.
        /// </summary>
        private void AddTotalsType(int key, string name, int SectionKey)
        {
            if (m_TotalsTypeDataTable == null)
            {
                m_TotalsTypeDataTable = m_DataSet.Tables["TotalsType"];
            }

            DataRow tempDataRow = m_TotalsTypeDataTable.NewRow();

            // The key links PracticeTotals rows; the name is the block caption; SectionKey ties
            // the block to its outer section header.
            tempDataRow["TotalsTypeKey"] = key;
            tempDataRow["TotalsName"] = name;
            tempDataRow["SectionKey"] = SectionKey;

            m_TotalsTypeDataTable.Rows.Add(tempDataRow);
        }

        /// <summary>
        /// Copies the RowData into a new DataRow. Callers reuse one RowData, so each field must be
        /// set again for every row.
        /// </summary>
        private void AddTotPracRow(RowData tmpRowData)
        {
            if (m_PracticeTotalsDataTable == null)
            {
                m_PracticeTotalsDataTable = m_DataSet.Tables["PracticeTotals"];
            }

            // add the row to the PracticeTotals data table
            DataRow tempDataRow = m_PracticeTotalsDataTable.NewRow();

            // Each RowData field maps to one column; YTD_percent goes to YTD_ActualPercent.
            tempDataRow["TotalsTypeKey"] = tmpRowData.TotalsTypeKey;
            tempDataRow["Name"] = tmpRowData.Name;
            tempDataRow["PrevActual"] = tmpRowData.PrevActual;
            tempDataRow["Actual"] = tmpRowData.Actual;
            tempDataRow["BenchMark"] = tmpRowData.BenchMark;
            tempDataRow["Variance"] = tmpRowData.Variance;
            tempDataRow["YTD_Actual"] = tmpRowData.YTD_Actual;
            tempDataRow["YTD_BenchMark"] = tmpRowData.YTD_BenchMark;
            tempDataRow["YTD_Variance"] = tmpRowData.YTD_Variance;
            tempDataRow["PrevActualPercent"] = tmpRowData.PrevActualPercent;
            tempDataRow["ActualPercent"] = tmpRowData.ActualPercent;
            tempDataRow["YTD_ActualPercent"] = tmpRowData.YTD_percent;
            // RowType is stored as its integer value.
            tempDataRow["RowType"] = (int)tmpRowData.RowType;

            // convert flag icon to the bitmap image and add to the data table
            byte[] imageData = null;
            // These dimensions only size the placeholder array.
            int imageHeight = tmpRowData.FlagIcon.Height;
            int imageWidth = tmpRowData.FlagIcon.Width;

            imageData = new byte[imageWidth * imageHeight];

            // Both flag images are serialized to bytes, because the dataset column takes image
            // bytes, not Image objects.
            imageData = (byte[])m_ic.ConvertTo((Bitmap)tmpRowData.FlagIcon, imageData.GetType());

            // Stores the MTD flag bytes.
            tempDataRow["FlagIcon"] = imageData;

            tempDataRow["TotalID"] = tmpRowData.TotalID;

            // same for the YTD flag

            imageHeight = tmpRowData.FlagIcon.Height;
            imageWidth = tmpRowData.FlagIcon.Width;

            imageData = new byte[imageWidth * imageHeight];

            // The YTD flag is converted separately, since the two images can differ, for example a
            // flagged MTD cell and a blank YTD cell.
            imageData = (byte[])m_ic.ConvertTo((Bitmap)tmpRowData.YTD_FlagIcon, imageData.GetType());

            tempDataRow["YTD_FlagIcon"] = imageData;

            // add the MTD number of months and the percent of MTD to the days
            tempDataRow["MTD_Next"] = tmpRowData.MTD_Next;
            // Third-period value and percent for the four-month layouts; rows that never set them
            // pass their initial values.
            tempDataRow["MTD_Percent"] = tmpRowData.MTD_Percent;

            // One DataRow per call, even when the same RowData object is passed repeatedly.
            m_PracticeTotalsDataTable.Rows.Add(tempDataRow);
        }

        /// <summary>
        /// When both ends of the range match, a single value is shown instead of "x - x".
        /// </summary>
        private string GetBenchMarkString(string BeginRange, string EndRange)
        {
            string tempStr = "";

            // String.Compare is culture-aware and case-sensitive. Equal texts such as "2,000" and
            // "2,000" give "2,000"; otherwise the result is "2,000 - 3,000". Two nulls also
            // compare equal, and then null is returned.
            if (String.Compare(BeginRange, EndRange) == 0)
            {
                tempStr = BeginRange;
            }
            else
            {
                tempStr = BeginRange + " - " + EndRange;
            }                    

            // The caller stores this text directly in a benchmark column.
            return tempStr;
        }
    }
}
