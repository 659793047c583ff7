/*
 * Gathers the database data behind the practice diagnostic graphs and works out the report's date
 * windows. Callers go in a fixed order. LoadDialogData loads dentist providers, billing types,
 * continuing care types and two month settings for the filter dialog. InitStructuresAndDates
 * stores the chosen KPIOption, resolves the selected care types, computes every date boundary, and
 * builds AllProviders and PatientData, passing each a reference to this object. LoadDatabaseData
 * then fills the shared collections step by step under a cancellable status form and has the
 * provider and patient objects total and percent them. AgingRecordCollection and
 * TxCaseStatusRecordCollection key the loaded records by guarantor and by case id.
 */
using System;
using System.Windows.Forms;
using Dtx.Persist;
using Dtx.PORep;
using Dtx.PORep.Practice;
using Dtx.PORep.Production;
using Dtx.PORep.Patient;
using Dtx.PORep.Finance;
using Dtx.PORep.Schedule;
using Dtx.PORep.Misc;
using System.Collections.ObjectModel;
using Dtx.BizRules;

namespace RptPracticeDiagnostic
{
/// <summary>
/// Most public fields hold values only after InitStructuresAndDates and LoadDatabaseData have run;
/// until then they are null or default.
/// </summary>
public class DatabaseData
{
   private EntityCollection    m_providers;
   private EntityCollection    m_billingTypes;
  
   private EntityCollection    m_ContCareTypes;

   /// <summary>
   /// Read in LoadDialogData and zero until then; a zero m_contCareMonths makes the continuing care
   /// span start at the first of this month.
   /// </summary>
   public int                  m_lastVisitMonths;
   public int                  m_contCareMonths;
   public DateTime             EarlyDate;
  
   /// <summary>
   /// Recall ids of the chosen continuing care types, filled by FillSelectedCCTypes; null before
   /// InitStructuresAndDates.
   /// </summary>
   public int[]                m_contCareTypesSelected;
  
   public KPIOption            m_filterOptions;

   public PracticeRecord       m_practiceRec;

   /// <summary>
   /// Taken from KPIOption.SpecificDay; m_asOfDateIsToday stays true only when that value falls
   /// somewhere within today.
   /// </summary>
   public DateTime             m_asOfDate;
   public bool                 m_asOfDateIsToday;
  
   /// <summary>
   /// Start of the window that production records are loaded from: the earlier of the year start
   /// and the first of the previous month.
   /// </summary>
   public DateTime             m_earliestProductionDate;
   /// <summary>
   /// m_earliestProductionDate moved back to the Sunday of its week; the practice schedule loads
   /// from this date.
   /// </summary>
   public DateTime             m_earliestScheduleWeekDate;
  
   public DateTime             m_firstDayOfYear;
   public DateTime             m_firstDayOfThisMonth;
   public DateTime             m_firstDayOfPreviousMonth;
  
   public DateTime             m_lastDayOfNextMonth;
   public DateTime             m_firstDayOfNextMonth;
  
   public DateTime             m_beginningOfCCVisitSpan;
  
   private AR_BalanceData      m_AR_balanceData;
  
   /// <summary>
   /// Filled only when specific billing types are chosen. It stays empty when all billing types are
   /// selected, and GuarHasSelectedBillingType then answers without a lookup.
   /// </summary>
   public AgingRecordCollection m_agingRecCollection;
   public TxCaseStatusRecordCollection m_TxCaseStatusRecordCollection;
  
   public EntityCollection    m_TxPlanProcedures;
   public EntityCollection    m_completedTxProcedures;
   public EntityCollection    m_completedProcedures;
   public EntityCollection    m_patientPayments;
   public EntityCollection    m_insurancePayments;
   public EntityCollection    m_adjustments; 
   public EntityCollection    m_initialBalance;
   public EntityCollection    m_financeAndLateCharges;

   public PatientData         Patient_Data { get; private set; }   
   public AllProviders        m_allProviders { get; private set; }
   public PracticeSchedule    m_PracticeSchedule; //needed to calculate other total doctors that had appts
   

   //This a graph value.
   public int                  m_numActivePatientBaseByLastVisit;
   /// <summary>
   /// Months from the year start through the as-of month, set in CalculateAllDates.
   /// </summary>
   public int                  YTD_Multiplier;
   
/// <summary>
/// Constructor
/// </summary>
   public DatabaseData()
   {
      // Everything beyond these defaults is set by InitStructuresAndDates. YTD_Multiplier starts
      // at 1, and the as-of day counts as today until the dates are calculated.
      m_filterOptions = null;
      m_practiceRec = null;
      m_PracticeSchedule = null;
      m_agingRecCollection = null;
      m_numActivePatientBaseByLastVisit = 0;
      YTD_Multiplier = 1;
      EarlyDate = new DateTime(1800, 1, 1);
      m_contCareTypesSelected = null;
      m_asOfDateIsToday = true;
      
   }

   /// <summary>
   /// This is called first to load data that is used in the filter dialog
   /// </summary>
   public void LoadDialogData()
   {
      // Needs no filter options, so it can run before the dialog; FillSelectedCCTypes later
      // indexes m_ContCareTypes, so this must run first.
      m_providers = ProviderRecord.LoadByType((short)Dtx.PORep.EProviderType.Dentist);
      m_billingTypes = DefBillingTypeRecord.LoadAll();
      m_ContCareTypes = RecallTypeRecord.SelectByPatId(0);

      // 18 and 12 are the values passed as defaults for the two REPORT entries.
      m_lastVisitMonths = Dtx.BizRules.InfFuncs.GetPrivateInfEntry("REPORT", "LastVisitDateMonths", 18);
      m_contCareMonths = Dtx.BizRules.InfFuncs.GetPrivateInfEntry("REPORT", "ContCareMonths", 12);
   }

   /// <summary>
   /// This is called after the filter dialog closed, which initializes the filter options, etc.
   /// </summary>
   /// <param name="filterOptions"></param>
   public void InitStructuresAndDates(KPIOption filterOptions)
   {
      m_filterOptions = filterOptions;

      // Depends on m_ContCareTypes from LoadDialogData and on the filter options stored just
      // above.
      FillSelectedCCTypes();

      // Must exist before CalculateAllDates, which reads its FiscalMonth when a fiscal year is
      // chosen.
      m_practiceRec = new PracticeRecord();
      CalculateAllDates();

      // Both receive this object, so the dates computed above are already set when they are built.
      m_allProviders = new AllProviders(this, m_filterOptions);
      Patient_Data = new PatientData(this);
   }

   /// <summary>
   /// Calculate the visit span for continuing care
   /// </summary>
   public int CC_VisitSpan
   {
      // Same value as m_contCareMonths; CalculateAllDates moves m_beginningOfCCVisitSpan back by
      // this many months.
      get { return m_contCareMonths; }
   }

 /// <summary>
 /// This fills m_contCareTypesSelected, an array that holds all the types the user selected
 /// </summary>
   private void FillSelectedCCTypes()
   {
      int i = 0;
      int index;
      // When all types are chosen, the id of every loaded recall type is taken, in load order.
      if (m_filterOptions.AllContinuingCareTypes)
      {
         m_contCareTypesSelected = new int[m_ContCareTypes.Count];
         foreach(RecallTypeRecord rtr in m_ContCareTypes)
         {
            m_contCareTypesSelected[i] = (int)rtr.RecallId;
            i++;
         }
      }
      else
      {
         m_contCareTypesSelected = new int[m_filterOptions.ContinuingCareTypesSelected.Count];   
         for(i = 0; i < m_contCareTypesSelected.Length; ++i)
         {
            // Selections are 1-based positions in m_ContCareTypes, so a selection of 1 maps to
            // index 0; a position outside the list leaves that slot at 0.
            index = m_filterOptions.ContinuingCareTypesSelected[i]-1;
            if(index >= 0 && index < m_ContCareTypes.Count)
            {
               RecallTypeRecord rtr = (RecallTypeRecord)m_ContCareTypes[index];

               m_contCareTypesSelected[i] = (int)rtr.RecallId;
            }
         }
      }//continuing care types load.    
   }

   //////////////////////
   //Properties
   /////////////////////
   public EntityCollection Providers
   {
      get { return m_providers; }
   }

   public EntityCollection BillingTypes
   {
      get { return m_billingTypes;  }
   }

   public EntityCollection ContinuingCareTypes
   {
      get { return m_ContCareTypes; }
   }

   public AR_BalanceData AR_balanceData
   {
      get { return m_AR_balanceData; }
   }
   
   public Boolean GuarHasSelectedBillingType(int GuarId)
   {
      bool selected = false;
      // With all billing types chosen the aging collection is empty and no lookup is made.
      // Otherwise the guarantor id is the collection key, and a guarantor with no aging record
      // makes the indexer throw KeyNotFoundException.
      if (m_filterOptions.AllBillingTypes)
      {
         selected = true;
      }
      else
      {
         selected = m_filterOptions.IsBillingTypeSelected(m_agingRecCollection[GuarId].BillingType);
      }

      return selected;
   }

   /// <summary>
   /// This is the main function that collects all the data
   /// </summary>
   /// <param name="repStatusForm"></param>
   public bool LoadDatabaseData(ReportStatusForm repStatusForm)
   {
      // Each step first asks the status form to show its caption, and a false return throws
      // "Operation canceled". That exception, like any failure in a step, is caught below, so the
      // method returns false instead of throwing.
      bool success = true;
      try
      {
         m_AR_balanceData = new AR_BalanceData(m_filterOptions, repStatusForm);

         if (!repStatusForm.ShowProgress("Practice Schedule - " + DateTime.Now.ToString()))
         {
            throw new Exception("Operation canceled");
         }
         // Uses the Sunday-aligned date from CalculateAllDates, so InitStructuresAndDates must
         // have run first.
         m_PracticeSchedule = new PracticeSchedule(m_earliestScheduleWeekDate);   //needed to total other doctor appointments       
         repStatusForm.MarkProcessProgressComplete();

         if (!repStatusForm.ShowProgress("Load Aging Record Collection - " + DateTime.Now.ToString()))
         {
            throw new Exception("Operation canceled");
         }
         // Aging records, accepted case statuses and production records are all loaded before the
         // provider calculation step starts.
         LoadAgingRecCollection();
         repStatusForm.MarkProcessProgressComplete();

         if (!repStatusForm.ShowProgress("Fill Tx Case Status Record Collection - " + DateTime.Now.ToString()))
         {
            throw new Exception("Operation canceled");
         }
         FillTxCaseStatusRecordCollection();
         repStatusForm.MarkProcessProgressComplete();

         if (!repStatusForm.ShowProgress("Load Production Procedures - " + DateTime.Now.ToString()))
         {
            throw new Exception("Operation canceled");
         }
         // ByEntryDate chooses create-date queries over date queries; the lower bound is the
         // earliest production date.
         LoadProductionProcedures(m_filterOptions.ByEntryDate, m_earliestProductionDate);
         repStatusForm.MarkProcessProgressComplete();

         if (!repStatusForm.ShowProgress("Load and Calculate All Providers Data - " + DateTime.Now.ToString()))
         {
            throw new Exception("Operation canceled");
         }
         m_allProviders.LoadAndCalculateData();           //very intensive with dates to compare
         repStatusForm.MarkProcessProgressComplete();
        
         if (!repStatusForm.ShowProgress("Load Patient Data - " + DateTime.Now.ToString()))
         {
            throw new Exception("Operation canceled");
         }
         // A failure inside shows a message box and is rethrown into the catch below.
         LoadPatientData(repStatusForm);                //patient data that aggregates across all providers
         repStatusForm.MarkProcessProgressComplete();

         // Must run after the provider data is loaded and before CalculatePercents.
         if (m_filterOptions.NewPatAnalysis)
         {
            //Totals for all providers with New Patient Analysis
            GetTotalsForNewPatientData(repStatusForm);
         }

         if (!repStatusForm.ShowProgress("Calculate Precents For All Providers - " + DateTime.Now.ToString()))
         {
            throw new Exception("Operation canceled");
         }

         m_allProviders.CalculatePercents();

         repStatusForm.MarkProcessProgressComplete();

         if(!repStatusForm.ShowProgress("Completed - " + DateTime.Now.ToString()))
         {
            throw new Exception("Operation canceled");
         }
      }
      catch(Exception)
      {
         // The exception itself is discarded; callers learn of failure or cancellation only
         // through the false result.
         success = false;
      }

      return success;
   }

   public decimal GetPercentFromValues(decimal numerator, decimal denominator)
   {
      // Uses one decimal place.
      return GetPercentFromValues(numerator, denominator, 1);
   }

   public decimal GetPercentFromValues(decimal numerator, decimal denominator, int decimals)
   {
      decimal percent = 0;
      // A zero denominator gives 0 instead of a division error.
      if(denominator != 0)
      {
         // Halves round away from zero: 5 of 200 is 2.5, which becomes 3 with 0 decimals, and 1 of
         // 3 becomes 33.3 with 1 decimal.
         percent = Math.Round((numerator / denominator) * 100, decimals, MidpointRounding.AwayFromZero);
      }

      return percent;
   }

   private void LoadAgingRecCollection()
   {
      EntityCollection all_ar = null;
      
      // A new collection on each call replaces any earlier one.
      m_agingRecCollection = new AgingRecordCollection();

      if(!m_filterOptions.AllBillingTypes)
      {         
         // Add throws ArgumentException if two aging records share a guarantor id, and
         // LoadDatabaseData's catch turns that into a false result.
         all_ar = AgingRecord.LoadAll();
         foreach(AgingRecord ar in all_ar)
         {
            m_agingRecCollection.Add(ar);
         }     
      }      
   }

   /// <summary>
   /// This calculates or totals the data in Patient_Data DataSets, as well as the
   /// However, most patient data is calculated as m_allProviders is calculated.
   /// </summary>
   /// <param name="repStatusForm"></param>
   private void LoadPatientData(ReportStatusForm repStatusForm)
   {
      // Reset first, so a failed step leaves the count at 0.
      m_numActivePatientBaseByLastVisit = 0;
      try
      {
         if (!repStatusForm.ShowProgress("Set Number of Active Patients - " + DateTime.Now.ToString()))
         {
            throw new Exception("Operation canceled");
         }
         //Set active patients for graphs
         Patient_Data.SetNumActivePatientBase(m_agingRecCollection);
         repStatusForm.MarkProcessProgressComplete();

         if (!repStatusForm.ShowProgress("Set Continuing Care Patient Data - " + DateTime.Now.ToString()))
         {
            throw new Exception("Operation canceled");
         }
         //Continuing Care active patients
         Patient_Data.SetCCPatientData();
         repStatusForm.MarkProcessProgressComplete();

         if (!repStatusForm.ShowProgress("Get Active Patient Base By Last Visit - " + DateTime.Now.ToString()))
         {
            throw new Exception("Operation canceled");
         }
         m_numActivePatientBaseByLastVisit = Patient_Data.ActivePatientBaseByLastVisit;
         repStatusForm.MarkProcessProgressComplete();
      }
      catch(Exception e)
      {
         MessageBox.Show(e.Message);
         throw;
      }
   }

   /// <summary>
   /// This gets totals for each Provider for New Patient Analysis
   /// </summary>
   /// <param name="repStatusForm"></param>
   private void GetTotalsForNewPatientData(ReportStatusForm repStatusForm)
   {
      int total_records;
      // i counts the providers processed, and j is the next whole percent to report.
      int i = 0;
      int j = 1;

      if (!repStatusForm.ShowProgress("Get Totals For New Patient Data - " + DateTime.Now.ToString()))
      {
         throw new Exception("Operation canceled");
      }

      total_records = m_allProviders.m_providerCollection.Count;
      repStatusForm.UpdateListBox("Total Provider Data Records - " + total_records.ToString());
      foreach(ProviderData pd in m_allProviders.m_providerCollection)
      {
         i++;
         // Progress is sent only when the integer percent reaches j. With 4 providers, i=1 gives
         // 25, which is reported, and j becomes 26; i=2 gives 50, and so on. An empty provider
         // collection skips the loop, so the division never runs with 0.
         if (((i*100)/total_records) >= j)
         {
            j = ((i*100)/total_records);
            if (!repStatusForm.UpdateProgress(j))
            {
               throw new Exception("Operation canceled");
            }
            j++;
         }

         // Sums add onto whatever Patient_Data already holds; each MTD_prev, MTD and YTD total
         // takes the matching provider field.
         Patient_Data.MTD_prevAmountOfTxDiagnosedForNewPatients += pd.MTD_prevProviderAmountOfTxDiagnosedForNewPatients;
         Patient_Data.MTD_amountOfTxDiagnosedForNewPatients     += pd.MTD_providerAmountOfTxDiagnosedForNewPatients;
         Patient_Data.YTD_amountOfTxDiagnosedForNewPatients     += pd.YTD_providerAmountOfTxDiagnosedForNewPatients;
         Patient_Data.MTD_prevAmountAcceptedByNewPatients       += pd.MTD_prevProviderAmountAcceptedByNewPatients;
         Patient_Data.MTD_amountAcceptedByNewPatients           += pd.MTD_providerAmountAcceptedByNewPatients;
         Patient_Data.YTD_amountAcceptedByNewPatients           += pd.YTD_providerAmountAcceptedByNewPatients;
         Patient_Data.MTD_prevAverageNewPatientPotential        += pd.MTD_prevProviderAverageNewPatientPotential;
         Patient_Data.MTD_averageNewPatientPotential            += pd.MTD_providerAverageNewPatientPotential;
         Patient_Data.YTD_averageNewPatientPotential            += pd.YTD_providerAverageNewPatientPotential;
         Patient_Data.MTD_prevNewPatientsReferredBYPatient      += pd.MTD_prevProviderNewPatientsReferredBYPatient;
         Patient_Data.MTD_newPatientsReferredBYPatient          += pd.MTD_providerNewPatientsReferredBYPatient;
         Patient_Data.YTD_newPatientsReferredBYPatient          += pd.YTD_providerNewPatientsReferredBYPatient;
         Patient_Data.MTD_prevNewPatientsReferredBYDrPerson     += pd.MTD_prevProviderNewPatientsReferredBYDrPerson;
         Patient_Data.MTD_newPatientsReferredBYDrPerson         += pd.MTD_providerNewPatientsReferredBYDrPerson;
         Patient_Data.YTD_newPatientsReferredBYDrPerson         += pd.YTD_providerNewPatientsReferredBYDrPerson; 
         Patient_Data.MTD_prevNewPatientsReferredBYMarketing    += pd.MTD_prevProviderNewPatientsReferredBYMarketing;
         Patient_Data.MTD_newPatientsReferredBYMarketing        += pd.MTD_providerNewPatientsReferredBYMarketing;
         Patient_Data.YTD_newPatientsReferredBYMarketing        += pd.YTD_providerNewPatientsReferredBYMarketing;
         Patient_Data.MTD_prevNewPatientsReferredBYAll          += pd.MTD_prevProviderNewPatientsReferredBYAll;
         Patient_Data.MTD_newPatientsReferredBYAll              += pd.MTD_providerNewPatientsReferredBYAll;
         Patient_Data.YTD_newPatientsReferredBYAll              += pd.YTD_providerNewPatientsReferredBYAll;
      }

      //Get new percents from calculated totals
      Patient_Data.MTD_prevPercentOfTxAccepted = GetPercentFromValues(Patient_Data.MTD_prevAmountAcceptedByNewPatients, 
         Patient_Data.MTD_prevAmountOfTxDiagnosedForNewPatients, 0);
      // These percentages come from the summed amounts, not from per-provider percentages, and are
      // rounded to whole numbers. The referral percentages divide by Patient_Data's new patient
      // counts, which this loop does not total, and a zero count gives 0.
      Patient_Data.MTD_percentOfTxAccepted = GetPercentFromValues(Patient_Data.MTD_amountAcceptedByNewPatients,
         Patient_Data.MTD_amountOfTxDiagnosedForNewPatients, 0);
      Patient_Data.YTD_percentOfTxAccepted = GetPercentFromValues(Patient_Data.YTD_amountAcceptedByNewPatients,
         Patient_Data.YTD_amountOfTxDiagnosedForNewPatients, 0);
      Patient_Data.MTD_prevPercentOfNewPatientsReferredBYPatient = GetPercentFromValues(Patient_Data.MTD_prevNewPatientsReferredBYPatient,
         Patient_Data.MTD_prevNewPatients, 0);
      Patient_Data.MTD_percentOfNewPatientsReferredBYPatient = GetPercentFromValues(Patient_Data.MTD_newPatientsReferredBYPatient,
         Patient_Data.MTD_newPatients, 0);
      Patient_Data.YTD_percentOfNewPatientsReferredBYPatient = GetPercentFromValues(Patient_Data.YTD_newPatientsReferredBYPatient,
         Patient_Data.YTD_newPatients, 0);
      Patient_Data.MTD_prevPercentOfNewPatientsReferredBYDrPerson = GetPercentFromValues(Patient_Data.MTD_prevNewPatientsReferredBYDrPerson,
         Patient_Data.MTD_prevNewPatients, 0);
      Patient_Data.MTD_percentOfNewPatientsReferredBYDrPerson = GetPercentFromValues(Patient_Data.MTD_newPatientsReferredBYDrPerson,
         Patient_Data.MTD_newPatients, 0);
      Patient_Data.YTD_percentOfNewPatientsReferredBYDrPerson = GetPercentFromValues(Patient_Data.YTD_newPatientsReferredBYDrPerson,
         Patient_Data.YTD_newPatients, 0);
      Patient_Data.MTD_prevPercentOfNewPatientsReferredBYMarketing = GetPercentFromValues(Patient_Data.MTD_prevNewPatientsReferredBYMarketing,
         Patient_Data.MTD_prevNewPatients, 0);
      Patient_Data.MTD_percentOfNewPatientsReferredBYMarketing = GetPercentFromValues(Patient_Data.MTD_newPatientsReferredBYMarketing,
         Patient_Data.MTD_newPatients, 0);
      Patient_Data.YTD_percentOfNewPatientsReferredBYMarketing = GetPercentFromValues(Patient_Data.YTD_newPatientsReferredBYMarketing,
         Patient_Data.YTD_newPatients, 0);
      Patient_Data.MTD_prevPercentOfNewPatientsReferredBYAll = GetPercentFromValues(Patient_Data.MTD_prevNewPatientsReferredBYAll,
         Patient_Data.MTD_prevNewPatients, 0);
      Patient_Data.MTD_percentOfNewPatientsReferredBYAll = GetPercentFromValues(Patient_Data.MTD_newPatientsReferredBYAll,
         Patient_Data.MTD_newPatients, 0);
      Patient_Data.YTD_percentOfNewPatientsReferredBYAll = GetPercentFromValues(Patient_Data.YTD_newPatientsReferredBYAll,
         Patient_Data.YTD_newPatients, 0);
   }

private void FillTxCaseStatusRecordCollection()
{
   EntityCollection all_rec = null;

   // Reads only accepted case statuses dated from the earliest production date.
   all_rec = TxCaseStatusRecord.SelectByStatusAndDate((short)Dtx.PORep.Entities.ResCaseStatusKind.Accepted, m_earliestProductionDate);

   m_TxCaseStatusRecordCollection = new TxCaseStatusRecordCollection();
   foreach(TxCaseStatusRecord tcsr in all_rec)
   {
      // The collection is keyed by CaseId, so only the first record per case is kept; later ones
      // are skipped instead of making Add throw.
      if (!m_TxCaseStatusRecordCollection.Contains(tcsr.CaseId))
      {
         m_TxCaseStatusRecordCollection.Add(tcsr);
      }
   }
   all_rec = null;
}

   /// <summary>
   /// Calculates all aging dates
   /// </summary>
   public void CalculateAllDates()
   {
      int DayOfWeek = 0;
      DateTime today;
      DateTime today_midnight = DateTime.Today;
      // today ends up as today's date at midnight.
      today = new DateTime(today_midnight.Year, DateTime.Today.Month, DateTime.Today.Day, 0, 0, 0);
      
      m_asOfDate = m_filterOptions.SpecificDay;

      // An as-of value before today's midnight is a past day.
      if (m_asOfDate < today)
      {
         m_asOfDateIsToday = false;
      }
      else
      {
         m_asOfDateIsToday = true;
      }

      today = today.AddDays(1);  //next day from today midnight
      // A value at or after tomorrow's midnight is a future day, so only values inside today leave
      // the flag true.
      if (m_asOfDate >= today)    //m_asOfDate is tomorrow or later.  Date for today + 1day
      {
         m_asOfDateIsToday = false;
      }
      
     //beginning of the year 
      if(m_filterOptions.ByFiscalYear)
      {
         // A fiscal year starts on the first of FiscalMonth, in the as-of year if that month has
         // been reached and otherwise the year before. For example, FiscalMonth 7 with an as-of
         // month of 3 starts in month 7 of the previous year.
         if(m_practiceRec.FiscalMonth <= m_asOfDate.Month)
         {
            m_firstDayOfYear = new DateTime(m_asOfDate.Year, (int)m_practiceRec.FiscalMonth, 1);
         }
         else
         {
            m_firstDayOfYear = new DateTime(m_asOfDate.Year - 1, (int)m_practiceRec.FiscalMonth, 1);
         }
      }
      else  //calendar year
      {
         m_firstDayOfYear = new DateTime(m_asOfDate.Year, 1, 1);
      }
     
      m_firstDayOfThisMonth = new DateTime(m_asOfDate.Year, m_asOfDate.Month, 1);
      m_firstDayOfPreviousMonth = m_firstDayOfThisMonth.AddMonths(-1);
      m_firstDayOfNextMonth = m_firstDayOfThisMonth.AddMonths(1);
      // today is reused as the first of the month after next; one day before it is the last day of
      // next month, whatever that month's length.
      today = m_firstDayOfNextMonth.AddMonths(1);
      m_lastDayOfNextMonth = today.AddDays(-1);   

      //Get the earliest date for only the production records being used
      if(m_firstDayOfYear < m_firstDayOfPreviousMonth)
      {
         m_earliestProductionDate = m_firstDayOfYear;
      }
      else
      {
         // Taken when the year start is not earlier, as in the first month of a year: a
         // calendar-year as-of day in January gives the first of the previous December.
         m_earliestProductionDate = m_firstDayOfPreviousMonth;
      }

      //Get the earliest date from production records being used for the schedule and schedule week
      DayOfWeek = (int)m_earliestProductionDate.DayOfWeek;
      // DayOfWeek counts from Sunday as 0, so this backs up to that week's Sunday; a Wednesday (3)
      // moves back 3 days.
      m_earliestScheduleWeekDate = m_earliestProductionDate.AddDays(-DayOfWeek);

      // Counts months from the year start through the as-of month, inclusive. A fiscal start in
      // month 7 with as-of month 3 wraps to (12 - 7) + 3 + 1 = 9, and a calendar year with as-of
      // month 5 gives 5.
      if(m_asOfDate.Month < m_firstDayOfYear.Month)
      {
         YTD_Multiplier = (12 - m_firstDayOfYear.Month) + m_asOfDate.Month + 1;
      }
      else
      {
         YTD_Multiplier = (m_asOfDate.Month - m_firstDayOfYear.Month) + 1;
      }

      // With the default of 12 months, this is the first of this month one year earlier.
      m_beginningOfCCVisitSpan = m_firstDayOfThisMonth.AddMonths(-CC_VisitSpan);
   }

   /// <summary>
   /// This loads the procedures from the database since and then earliestProductionDate
   /// </summary>
   /// <param name="useCreateDate"></param>
   private void LoadProductionProcedures(bool useCreateDate, DateTime date)
   {
      // useCreateDate comes from ByEntryDate and switches all six queries between create date and
      // date.
      if (useCreateDate)
      {
         m_completedProcedures = CompletedProcedureRecord.SelectByGreaterThanCreateDate(date);
         m_patientPayments = PatPaymentRecord.SelectByGreaterThanCreateDate(date);
         m_insurancePayments = InsPaymentRecord.SelectByGreaterThanCreateDate(date);
         m_adjustments = AdjustmentRecord.SelectByGreaterThanCreateDate(date);
         m_initialBalance = BalInitRecord.SelectByGreaterThanCreateDate(date);
         m_financeAndLateCharges = FinAndLateChargeRecord.SelectByGreaterThanCreateDate(date);
      }
      else  //use ApptdDateTime
      {
         m_completedProcedures = CompletedProcedureRecord.SelectByGreaterThanDate(date);
         m_patientPayments = PatPaymentRecord.SelectByGreaterThanDate(date);
         m_insurancePayments = InsPaymentRecord.SelectByGreaterThanDate(date);
         m_adjustments = AdjustmentRecord.SelectByGreaterThanDate(date);
         m_initialBalance = BalInitRecord.SelectByGreaterThanDate(date);
         m_financeAndLateCharges = FinAndLateChargeRecord.SelectByGreaterThanDate(date);

      }

      // These two always load by date, whatever useCreateDate is; when useCreateDate is false,
      // m_completedProcedures comes from the same query.
      m_completedTxProcedures = CompletedProcedureRecord.SelectByGreaterThanDate(date);
      
      m_TxPlanProcedures = ProcTxRecord.SelectByGreaterThanDate(date);
   }

   /// <summary>
   /// Test the Tx cases
   /// </summary>
   /// <param name="CaseStatusId"></param>
   /// <returns></returns>
   public Boolean IsTxCaseStatusRecordFound(int CaseStatusId)
   {
      // The collection is keyed by CaseId, so the argument is matched against case ids; before
      // LoadDatabaseData fills it, the field is null and this throws NullReferenceException.
      return (m_TxCaseStatusRecordCollection.Contains(CaseStatusId));
   }
}

   /// <summary>
   /// Keys aging records by GuaratorId, so lookups go by guarantor and a second record for the same
   /// guarantor cannot be added.
   /// </summary>
   public class AgingRecordCollection : KeyedCollection<int, Dtx.PORep.Finance.AgingRecord>
   {
      public AgingRecordCollection() : base() { }
      protected override int GetKeyForItem(Dtx.PORep.Finance.AgingRecord item)
      {
         return item.GuaratorId;
      }
   }

   /// <summary>
   /// Keys case status records by CaseId; FillTxCaseStatusRecordCollection checks Contains before
   /// Add to keep one record per case.
   /// </summary>
   public class TxCaseStatusRecordCollection : KeyedCollection<int, Dtx.PORep.Production.TxCaseStatusRecord>
   {
      public TxCaseStatusRecordCollection() : base() { }
      protected override int GetKeyForItem(Dtx.PORep.Production.TxCaseStatusRecord item)
      {
         return item.CaseId;
      }
   }

}
