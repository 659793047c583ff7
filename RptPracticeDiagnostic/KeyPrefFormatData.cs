/*
 * Builds the provider detail part of a practice diagnostic report by filling a typed dataset with
 * three linked tables. FormatData binds the MainSection, ProviderGroup and RowInformation tables,
 * then adds dentist sections with IDs 0 to 2 and hygienist sections with IDs 4 and 5, each only
 * when both its detail flag and its module flag are set in DatabaseData. Each enabled section gets
 * one MainSection row for its titles, one ProviderGroup row per provider (plus a totals group in
 * production sections), and a run of RowInformation metric rows per group. A RowInformation row
 * carries only a GroupID and a SectionType, not a SectionID, so the GroupID is its only link to a
 * provider group; each section builder therefore returns the next free group ID for the following
 * section to continue from. All figures arrive precomputed on AllProviders and ProviderData, and
 * this class only formats them as strings or rounded decimals.
 */
using System;
using System.Data;

namespace RptPracticeDiagnostic
{
    /// <summary>
    /// Holds the inputs and the output dataset for one report; construct it with provider and
    /// database data, call FormatData, and the filled tables are in m_DataSet.
    /// </summary>
    class KeyPrefFormatData
    {
        /// <summary>
        /// Created empty in the constructor and filled by FormatData; the three table fields below
        /// point into it rather than holding separate tables.
        /// </summary>
        public KeyPrefDetailDataSet m_DataSet;
        /// <summary>
        /// These stay null until FormatData binds them by name, and every Add method writes through
        /// them, so none of the private builders can run before that binding.
        /// </summary>
        public DataTable m_MainSectionDataTable;
        public DataTable m_ProviderGroupDataTable;
        public DataTable m_RowInformationDataTable;

        /// <summary>
        /// Supplies the provider collection that the section builders walk, plus the practice-wide
        /// production totals used by the two totals rows.
        /// </summary>
        public AllProviders m_allProviders;
        /// <summary>
        /// Supplies the filter options that switch each section on and the as-of, previous-month
        /// and next-month dates used in the column titles.
        /// </summary>
        public DatabaseData m_databaseData;

        /// <summary>
        /// First group ID of the hygienist sections; dentist groups count up from 0 or 1, so the
        /// two ranges stay apart while the dentist sections together use fewer than 101 group IDs.
        /// </summary>
        private const int HygienistGroupID = 101;

        /// <summary>
        /// Only stores the inputs and creates the dataset; nothing is read from allProviders or
        /// databaseData until FormatData runs.
        /// </summary>
        public KeyPrefFormatData(AllProviders allProviders, DatabaseData databaseData)
        {
            m_allProviders = allProviders;
            m_databaseData = databaseData;
            m_DataSet = new KeyPrefDetailDataSet();
        }

        /// <summary>
        /// Rows are only appended, never cleared, so calling this a second time on the same
        /// instance adds a second copy of every enabled section to the same tables.
        /// </summary>
        public void FormatData()
        {
            // The DataTableCollection name indexer returns null for a name it does not hold, so
            // these strings must match the typed dataset's table names or the first NewRow call
            // below fails.
            m_MainSectionDataTable = m_DataSet.Tables["MainSection"];
            m_ProviderGroupDataTable = m_DataSet.Tables["ProviderGroup"];
            m_RowInformationDataTable = m_DataSet.Tables["RowInformation"];

            int sectionID = 0; // pretty much just need to increment it
            // Dentist sections are numbered by position: 0 production, 1 new patient analysis, 2
            // schedule management.
            AddDentistDetailSections(sectionID);

            sectionID = 4; // starting over for the hygienists
            // Hygienist sections are numbered 4 for production and 5 for schedule management,
            // again by position.
            AddHygienistDetailSections(sectionID);
        }

        /// <summary>
        /// Adds the hygienist production section and then the hygienist schedule management
        /// section. The section ID is incremented between them whether or not production was added,
        /// so schedule management always gets sectionID + 1 and keeps a fixed ID when production is
        /// switched off.
        /// </summary>
        private void AddHygienistDetailSections(int sectionID)
        {
            SectionType SectionID_SectionType = SectionType.TwoMonthAndYTD;
            DataRow SectionRow;

            // Starting group when production is skipped; when production runs its return value
            // replaces this, so with two hygienists production uses 101, 102 and 103 and schedule
            // management starts at 104.
            int GroupID = HygienistGroupID;

            // Both the hygienist production detail option and the Production module option must be
            // set; either one false skips the whole section, including its totals group.
            if (m_databaseData.m_filterOptions.IncludeProdHygDetail &&
                m_databaseData.m_filterOptions.Production)
            {
                // NewRow only creates a row with the table's schema; it is not part of the table
                // until Rows.Add below.
                SectionRow = m_MainSectionDataTable.NewRow();
                SectionRow["SectionName"] = "Provider Detail for Hygienist";
                SectionRow["SectionID"] = sectionID;
                // MMM yy gives a three-letter month and a two-digit year; the current and
                // year-to-date titles both come from the as-of date and differ only by their MTD
                // or YTD prefix.
                SectionRow["CurMonthTitle"] = "MTD " + Dtx.Shared.Nondb.DateUtilities.DateToString(m_databaseData.m_asOfDate, "MMM yy");
                SectionRow["PrevMonthTitle"] = Dtx.Shared.Nondb.DateUtilities.DateToString(m_databaseData.m_firstDayOfPreviousMonth, "MMM yy");
                // Two-month sections leave the third column title empty; only schedule management
                // sections fill it.
                SectionRow["ExtraMonthTitle"] = "";
                SectionRow["YTD_MonthTitle"] = "YTD " + Dtx.Shared.Nondb.DateUtilities.DateToString(m_databaseData.m_asOfDate, "MMM yy");
                // The enum is stored as its integer value, and every ProviderGroup and
                // RowInformation row of this section is stamped with the same value.
                SectionRow["SectionType"] = (int)SectionID_SectionType;
                SectionRow["ProviderDetailTitle"] = "PRODUCTION as of " + Dtx.Shared.Nondb.DateUtilities.DateToString(m_databaseData.m_asOfDate, "MM/dd/yyyy");
                // Stamped with the day the report is formatted, not with the as-of date used in
                // the titles.
                SectionRow["ReportDate"] = Dtx.Shared.Nondb.DateUtilities.DateToString(DateTime.Today);
                m_MainSectionDataTable.Rows.Add(SectionRow);
                GroupID = AddHygienistProductionSection(sectionID);
            }

            sectionID++;
            // Schedule management needs both the hygienist schedule management detail option and
            // the ScheduleManagement module option.
            if (m_databaseData.m_filterOptions.Include_SM_HygientistDetail &&
                m_databaseData.m_filterOptions.ScheduleManagement)
            {
                SectionRow = m_MainSectionDataTable.NewRow();
                SectionRow["SectionName"] = "Provider Detail for Hygienist";
                SectionRow["SectionID"] = sectionID;
                SectionRow["CurMonthTitle"] = "MTD " + Dtx.Shared.Nondb.DateUtilities.DateToString(m_databaseData.m_asOfDate, "MMM yy");
                SectionRow["PrevMonthTitle"] = Dtx.Shared.Nondb.DateUtilities.DateToString(m_databaseData.m_firstDayOfPreviousMonth, "MMM yy");
                // The extra column is titled from the first day of the next month; it holds the
                // Next_ values that AddScheduleManagementRows writes into the ExtraMonth columns.
                SectionRow["ExtraMonthTitle"] = Dtx.Shared.Nondb.DateUtilities.DateToString(m_databaseData.m_firstDayOfNextMonth, "MMM yy");
                SectionRow["YTD_MonthTitle"] = "YTD " + Dtx.Shared.Nondb.DateUtilities.DateToString(m_databaseData.m_asOfDate, "MMM yy");
                // Three-month layout, unlike the two-month production section above.
                SectionRow["SectionType"] = (int)SectionType.ThreeMonthAndYTD;
                SectionRow["ProviderDetailTitle"] = "SCHEDULE MANAGEMENT as of " + Dtx.Shared.Nondb.DateUtilities.DateToString(m_databaseData.m_asOfDate, "MM/dd/yyyy");
                SectionRow["ReportDate"] = Dtx.Shared.Nondb.DateUtilities.DateToString(DateTime.Today);
                m_MainSectionDataTable.Rows.Add(SectionRow);
                GroupID = AddHygienistScheduleManagementSection(sectionID, GroupID);
            }
        }

        /// <summary>
        /// Adds up to three dentist sections, each gated by its own detail option and module
        /// option. Section IDs advance by position rather than by how many sections were added, so
        /// each section kind keeps its ID when the others are switched off, and group numbering
        /// continues from one section to the next.
        /// </summary>
        private void AddDentistDetailSections(int sectionID)
        {
            SectionType SectionID_SectionType = SectionType.TwoMonthAndYTD;
            DataRow SectionRow;

            // Starting group when production is skipped. With three dentists and every section on,
            // production uses 0 to 3 and returns 4, new patient analysis uses 4 to 6 and returns
            // 7, and schedule management uses 7 to 9; with production off, new patient analysis
            // starts at 1.
            int GroupID = 1;

            // Both the dentist production detail option and the Production module option must be
            // set.
            if (m_databaseData.m_filterOptions.IncludeProdDentDetail &&
                m_databaseData.m_filterOptions.Production)
            {
                SectionRow = m_MainSectionDataTable.NewRow();
                SectionRow["SectionName"] = "Provider Detail for Dentists";
                SectionRow["SectionID"] = sectionID;
                SectionRow["CurMonthTitle"] = "MTD " + Dtx.Shared.Nondb.DateUtilities.DateToString(m_databaseData.m_asOfDate, "MMM yy");
                SectionRow["PrevMonthTitle"] = Dtx.Shared.Nondb.DateUtilities.DateToString(m_databaseData.m_firstDayOfPreviousMonth, "MMM yy");
                SectionRow["ExtraMonthTitle"] = "";
                SectionRow["YTD_MonthTitle"] = "YTD " + Dtx.Shared.Nondb.DateUtilities.DateToString(m_databaseData.m_asOfDate, "MMM yy");
                SectionRow["SectionType"] = (int) SectionID_SectionType;
                SectionRow["ProviderDetailTitle"] = "PRODUCTION as of " + Dtx.Shared.Nondb.DateUtilities.DateToString(m_databaseData.m_asOfDate, "MM/dd/yyyy");
                SectionRow["ReportDate"] = Dtx.Shared.Nondb.DateUtilities.DateToString(DateTime.Today);
                m_MainSectionDataTable.Rows.Add(SectionRow);
                // Replaces GroupID with the first unused group ID so the next dentist section
                // continues the numbering instead of reusing IDs already tied to metric rows.
                GroupID = AddDentistProductionSection(sectionID);
            }

            sectionID++;
            // New patient analysis needs both its detail option and the NewPatAnalysis module
            // option.
            if (m_databaseData.m_filterOptions.IncludePatAnalysisDetail &&
                m_databaseData.m_filterOptions.NewPatAnalysis)
            {
                SectionRow = m_MainSectionDataTable.NewRow();
                SectionRow["SectionName"] = "Provider Detail for Dentists";
                SectionRow["SectionID"] = sectionID;
                SectionRow["CurMonthTitle"] = "MTD " + Dtx.Shared.Nondb.DateUtilities.DateToString(m_databaseData.m_asOfDate, "MMM yy");
                SectionRow["PrevMonthTitle"] = Dtx.Shared.Nondb.DateUtilities.DateToString(m_databaseData.m_firstDayOfPreviousMonth, "MMM yy");
                SectionRow["ExtraMonthTitle"] = "";
                SectionRow["YTD_MonthTitle"] = "YTD " + Dtx.Shared.Nondb.DateUtilities.DateToString(m_databaseData.m_asOfDate, "MMM yy");
                SectionRow["SectionType"] = (int)SectionID_SectionType;
                SectionRow["ProviderDetailTitle"] = "NEW PATIENT ANALYSIS as of " + Dtx.Shared.Nondb.DateUtilities.DateToString(m_databaseData.m_asOfDate, "MM/dd/yyyy");
                SectionRow["ReportDate"]          = Dtx.Shared.Nondb.DateUtilities.DateToString(DateTime.Today);
                m_MainSectionDataTable.Rows.Add(SectionRow);
                GroupID = AddDentistNewPatAnalysisSection(sectionID, GroupID);
            }

            sectionID++;
            // Dentist schedule management needs both its detail option and the ScheduleManagement
            // module option.
            if (m_databaseData.m_filterOptions.Include_SM_DentistDetail &&
                m_databaseData.m_filterOptions.ScheduleManagement)
            {
                SectionRow = m_MainSectionDataTable.NewRow();
                SectionRow["SectionName"] = "Provider Detail for Dentists";
                SectionRow["SectionID"] = sectionID;
                SectionRow["CurMonthTitle"] = "MTD " + Dtx.Shared.Nondb.DateUtilities.DateToString(m_databaseData.m_asOfDate, "MMM yy");
                SectionRow["PrevMonthTitle"] = Dtx.Shared.Nondb.DateUtilities.DateToString(m_databaseData.m_firstDayOfPreviousMonth, "MMM yy");
                SectionRow["ExtraMonthTitle"] = Dtx.Shared.Nondb.DateUtilities.DateToString(m_databaseData.m_firstDayOfNextMonth, "MMM yy");
                SectionRow["YTD_MonthTitle"] = "YTD " + Dtx.Shared.Nondb.DateUtilities.DateToString(m_databaseData.m_asOfDate, "MMM yy");
                SectionRow["SectionType"] = (int)SectionType.ThreeMonthAndYTD;
                SectionRow["ProviderDetailTitle"] = "SCHEDULE MANAGEMENT as of " + Dtx.Shared.Nondb.DateUtilities.DateToString(m_databaseData.m_asOfDate, "MM/dd/yyyy");
                SectionRow["ReportDate"] = Dtx.Shared.Nondb.DateUtilities.DateToString(DateTime.Today);
                m_MainSectionDataTable.Rows.Add(SectionRow);
                GroupID = AddDentistScheduleManagementSection(sectionID, GroupID);
            }
        }

        /// <summary>
        /// Adds one group per dentist, in collection order, with the schedule management metric
        /// rows, numbering groups upward from groupId. Returns groupId plus the number of dentists,
        /// for example 7 for a start of 4 and three dentists; with no dentists it returns groupId
        /// unchanged and the section has its title row but no groups.
        /// </summary>
        private int AddDentistScheduleManagementSection(int sectionID, int groupId)
        {
            SectionType sectionType = SectionType.ThreeMonthAndYTD;
            DataRow ProviderGroupRow;
            int GroupID = groupId;

            foreach (ProviderData providerData in m_allProviders.m_providerCollection)
            {
                if (providerData.ProviderIsDentist)
                {
                    // The group row is added before its metric rows, and both carry the same
                    // GroupID, which is what ties the metrics to this provider.
                    ProviderGroupRow = m_ProviderGroupDataTable.NewRow();
                    // The group label is the provider ID and name joined by " - ".
                    ProviderGroupRow["ProviderName"] = providerData.ProviderId + " - " + providerData.ProviderName;
                    ProviderGroupRow["SectionID"] = sectionID;
                    ProviderGroupRow["GroupID"] = GroupID;
                    ProviderGroupRow["SectionType"] = (int)sectionType;
                    m_ProviderGroupDataTable.Rows.Add(ProviderGroupRow);
                    AddScheduleManagementRows(providerData, GroupID, sectionType);
                    // Advanced only for providers that received a group, so the IDs within a
                    // section have no gaps.
                    GroupID++;
                }
            }
            return GroupID;
        }

        /// <summary>
        /// Same as the dentist version, but it selects every provider whose ProviderIsDentist is
        /// false, so any non-dentist provider is listed here as a hygienist.
        /// </summary>
        private int AddHygienistScheduleManagementSection(int sectionID, int groupId)
        {
            SectionType sectionType = SectionType.ThreeMonthAndYTD;
            DataRow ProviderGroupRow;
            int GroupID = groupId;

            foreach (ProviderData providerData in m_allProviders.m_providerCollection)
            {
                if (! providerData.ProviderIsDentist)
                {
                    // Same group row layout as the dentist version; only the provider filter
                    // differs.
                    ProviderGroupRow = m_ProviderGroupDataTable.NewRow();
                    ProviderGroupRow["ProviderName"] = providerData.ProviderId + " - " + providerData.ProviderName;
                    ProviderGroupRow["SectionID"] = sectionID;
                    ProviderGroupRow["GroupID"] = GroupID;
                    ProviderGroupRow["SectionType"] = (int)sectionType;
                    m_ProviderGroupDataTable.Rows.Add(ProviderGroupRow);
                    AddScheduleManagementRows(providerData, GroupID, sectionType);
                    GroupID++;
                }
            }
            return GroupID;
        }

        /// <summary>
        /// Adds one two-month group per dentist with the new patient analysis rows, numbering from
        /// groupId and returning the next free ID in the same way as
        /// AddDentistScheduleManagementSection.
        /// </summary>
        private int AddDentistNewPatAnalysisSection(int sectionID, int groupId)
        {
            SectionType sectionType = SectionType.TwoMonthAndYTD;
            DataRow ProviderGroupRow;
            int GroupID = groupId;

            foreach (ProviderData providerData in m_allProviders.m_providerCollection)
            {
                if (providerData.ProviderIsDentist)
                {
                    // Each dentist gets the same group row layout as in the other sections, but
                    // with the two-month SectionType.
                    ProviderGroupRow = m_ProviderGroupDataTable.NewRow();
                    ProviderGroupRow["ProviderName"] = providerData.ProviderId + " - " + providerData.ProviderName;
                    ProviderGroupRow["SectionID"] = sectionID;
                    ProviderGroupRow["GroupID"] = GroupID;
                    ProviderGroupRow["SectionType"] = (int)sectionType;
                    m_ProviderGroupDataTable.Rows.Add(ProviderGroupRow);
                    AddNewPatAnalysisRows(providerData, GroupID, sectionType);
                    GroupID++;
                }
            }
            return GroupID;
        }

        /// <summary>
        /// Starts with a totals group fixed at HygienistGroupID holding the practice-wide hygienist
        /// production row, then adds one group per non-dentist provider from HygienistGroupID + 1.
        /// Returns the next free ID, for example groups 101, 102 and 103 with two hygienists and a
        /// return of 104.
        /// </summary>
        private int AddHygienistProductionSection(int sectionID)
        {
            SectionType sectionType = SectionType.TwoMonthAndYTD;
            DataRow ProviderGroupRow;
            // Taken from the constant rather than from a parameter so this totals group matches
            // AddHygienistProductionTotals, which writes its row with the same constant.
            int GroupID = HygienistGroupID;

            ProviderGroupRow = m_ProviderGroupDataTable.NewRow();
            // The totals group has no provider, so its label is blank.
            ProviderGroupRow["ProviderName"] = "";
            ProviderGroupRow["SectionID"]    = sectionID;
            ProviderGroupRow["GroupID"]      = GroupID;
            ProviderGroupRow["SectionType"]  = (int)sectionType;
            m_ProviderGroupDataTable.Rows.Add(ProviderGroupRow);
            // Only one totals row is written, and it belongs to this group through the shared
            // constant.
            AddHygienistProductionTotals(sectionType);
            // Provider groups start one past the totals group.
            GroupID++;

            foreach (ProviderData providerData in m_allProviders.m_providerCollection)
            {
                if (! providerData.ProviderIsDentist)
                {
                    // Hygienist groups follow the totals group in collection order.
                    ProviderGroupRow = m_ProviderGroupDataTable.NewRow();
                    ProviderGroupRow["ProviderName"] = providerData.ProviderId + " - " + providerData.ProviderName;
                    ProviderGroupRow["SectionID"] = sectionID;
                    ProviderGroupRow["GroupID"] = GroupID;
                    ProviderGroupRow["SectionType"] = (int)sectionType;
                    m_ProviderGroupDataTable.Rows.Add(ProviderGroupRow);
                    AddProductionRows(providerData, GroupID, sectionType);
                    GroupID++;
                }
            }
            return GroupID;
        }

        /// <summary>
        /// Dentist counterpart of AddHygienistProductionSection with the totals group at 0, so
        /// dentist provider groups start at 1. AddDentistProductionTotals writes GroupID 0
        /// directly, so the two values must stay equal for the totals row to land in this group.
        /// </summary>
        private int AddDentistProductionSection(int sectionID)
        {
            SectionType sectionType = SectionType.TwoMonthAndYTD;
            DataRow ProviderGroupRow;
            int GroupID = 0; // production totals group

            ProviderGroupRow = m_ProviderGroupDataTable.NewRow();
            ProviderGroupRow["ProviderName"] = "";
            ProviderGroupRow["SectionID"]    = sectionID;
            ProviderGroupRow["GroupID"]      = GroupID;
            ProviderGroupRow["SectionType"]  = (int)sectionType;
            m_ProviderGroupDataTable.Rows.Add(ProviderGroupRow);
            AddDentistProductionTotals(sectionType);
            GroupID++;

            foreach (ProviderData providerData in m_allProviders.m_providerCollection)
            {
                if (providerData.ProviderIsDentist)
                {
                    // Each dentist's group row uses the same two-month SectionType as the totals
                    // group above.
                    ProviderGroupRow = m_ProviderGroupDataTable.NewRow();
                    ProviderGroupRow["ProviderName"] = providerData.ProviderId + " - " + providerData.ProviderName;
                    ProviderGroupRow["SectionID"] = sectionID;
                    ProviderGroupRow["GroupID"] = GroupID;
                    ProviderGroupRow["SectionType"] = (int)sectionType;
                    m_ProviderGroupDataTable.Rows.Add(ProviderGroupRow);
                    AddProductionRows(providerData, GroupID, sectionType);
                    GroupID++;
                }
            }
            return GroupID;
        }

        /// <summary>
        /// Turns a fraction into a whole-number percent string: multiply by 100, round to no
        /// decimals with halves away from zero, then append the sign. For example 0.1234 becomes
        /// 12.34, rounds to 12 and gives "12%"; 0.125 becomes 12.5 and gives "13%"; -0.125 gives
        /// "-13%". Only AddProductionRows uses it; the other percent columns append "%" to the
        /// stored value without scaling.
        /// </summary>
        private string GetS_Percent(decimal decimalValue)
        {
            return decimal.Round(decimalValue * 100, 0, MidpointRounding.AwayFromZero).ToString() + "%";
        }

        /// <summary>
        /// Writes the single metric row of the hygienist totals group: practice-wide hygienist
        /// production for the previous month, the current month and the year to date, each followed
        /// by its percent.
        /// </summary>
        private void AddHygienistProductionTotals(SectionType sectionType)
        {
            DataRow RowInformationRow = m_RowInformationDataTable.NewRow();

            RowInformationRow["RowName"] = "Hygienist Production for all selected hygienist";
            // Must equal the GroupID given to the totals ProviderGroup row in
            // AddHygienistProductionSection.
            RowInformationRow["GroupID"] = HygienistGroupID;
            RowInformationRow["SectionType"] = (int)sectionType;
            // Money columns go through GetMoneyString, while the percent columns print the stored
            // value as is, so a stored 12.5 shows as "12.5%".
            RowInformationRow["PreviousMonth"] = Dtx.ReportBase.Utilities.GetMoneyString(m_allProviders.ProductionData.MTD_prevTotalHygienistProduction);
            RowInformationRow["PrevMonthPercent"] = m_allProviders.ProductionData.MTD_prevTotalHygienistProduction_percent.ToString() + "%";
            RowInformationRow["CurrentMonth"] = Dtx.ReportBase.Utilities.GetMoneyString(m_allProviders.ProductionData.MTD_totalHygienistProduction);
            RowInformationRow["CurMonthPercent"] = m_allProviders.ProductionData.MTD_totalHygienistProduction_percent.ToString() + "%";
            RowInformationRow["YTD_Month"] = Dtx.ReportBase.Utilities.GetMoneyString(m_allProviders.ProductionData.YTD_totalHygienistProduction);
            RowInformationRow["YTD_MonthPercent"] = m_allProviders.ProductionData.YTD_totalHygienistProduction_percent.ToString() + "%";
            RowInformationRow["ExtraMonth"] = "???";
            RowInformationRow["ExtraMonthPercent"] = "???";
            m_RowInformationDataTable.Rows.Add(RowInformationRow);
        }

        /// <summary>
        /// Dentist counterpart of AddHygienistProductionTotals; its row goes to group 0, the totals
        /// group of AddDentistProductionSection.
        /// </summary>
        private void AddDentistProductionTotals(SectionType sectionType)
        {
            DataRow RowInformationRow = m_RowInformationDataTable.NewRow();

            RowInformationRow["RowName"] = "Dentist Production for all selected dentists";
            RowInformationRow["GroupID"] = 0;
            RowInformationRow["SectionType"] = (int)sectionType;
            // Same column layout as the hygienist totals row, filled from the dentist fields of
            // ProductionData.
            RowInformationRow["PreviousMonth"] = Dtx.ReportBase.Utilities.GetMoneyString(m_allProviders.ProductionData.MTD_prevTotalDentistProduction);
            RowInformationRow["PrevMonthPercent"] = m_allProviders.ProductionData.MTD_prevTotalDentistProduction_percent.ToString() + "%";
            RowInformationRow["CurrentMonth"] = Dtx.ReportBase.Utilities.GetMoneyString(m_allProviders.ProductionData.MTD_totalDentistProduction);
            RowInformationRow["CurMonthPercent"] = m_allProviders.ProductionData.MTD_totalDentistProduction_percent.ToString() + "%";
            RowInformationRow["YTD_Month"] = Dtx.ReportBase.Utilities.GetMoneyString(m_allProviders.ProductionData.YTD_totalDentistProduction);
            RowInformationRow["YTD_MonthPercent"] = m_allProviders.ProductionData.YTD_totalDentistProduction_percent.ToString() + "%";
            RowInformationRow["ExtraMonth"] = "???";
            RowInformationRow["ExtraMonthPercent"] = "???";
            m_RowInformationDataTable.Rows.Add(RowInformationRow);
        }

        /// <summary>
        /// Appends five rows to one provider's production group, in this order: production, days,
        /// average daily production, average hourly production and unfilled hours. The same method
        /// serves dentist and hygienist production sections; only the GroupID passed in tells the
        /// rows apart.
        /// </summary>
        private void AddProductionRows(ProviderData providerData,
            int GroupID, SectionType sectionType)
        {
            string denominatorString = "";

            #region Production
            // The production row is the only row in this method with percent columns, each scaled
            // by GetS_Percent from the provider's share of the total.
            DataRow RowInformationRow = m_RowInformationDataTable.NewRow();
            RowInformationRow["RowName"] = "Production";
            RowInformationRow["GroupID"] = GroupID;
            RowInformationRow["SectionType"] = (int)sectionType;
            RowInformationRow["PreviousMonth"] = Dtx.ReportBase.Utilities.GetMoneyString(providerData.MTD_prevProviderProduction);
            RowInformationRow["PrevMonthPercent"] =
                GetS_Percent(providerData.MTD_prevProviderProductionPercentOfMTD_prevTotalProviderProduction);
            RowInformationRow["CurrentMonth"] = Dtx.ReportBase.Utilities.GetMoneyString(providerData.MTD_providerProduction);
            RowInformationRow["CurMonthPercent"] = GetS_Percent(providerData.MTD_providerProductionPercentOfMTD_totalProviderProduction);
            RowInformationRow["YTD_Month"] = Dtx.ReportBase.Utilities.GetMoneyString(providerData.YTD_providerProduction);
            RowInformationRow["YTD_MonthPercent"] = GetS_Percent(providerData.YTD_providerProductionPercentOfYTD_totalProviderProduction);
            RowInformationRow["ExtraMonth"] = "???";
            RowInformationRow["ExtraMonthPercent"] = "???";
            m_RowInformationDataTable.Rows.Add(RowInformationRow);
            #endregion Production

            #region # of Days for Production
            RowInformationRow = m_RowInformationDataTable.NewRow();
            RowInformationRow["RowName"] = "# of Days for Production";
            RowInformationRow["GroupID"] = GroupID;
            RowInformationRow["SectionType"] = (int)sectionType;
            // Day counts go through the two-argument overload of GetMoneyString, and their percent
            // columns are left blank.
            RowInformationRow["PreviousMonth"] = Dtx.ReportBase.Utilities.GetMoneyString(providerData.MTD_prevProviderAvailableDays,true);
            RowInformationRow["PrevMonthPercent"] = "";
            RowInformationRow["CurrentMonth"] = Dtx.ReportBase.Utilities.GetMoneyString(providerData.MTD_providerAvailableDays, true);
            RowInformationRow["CurMonthPercent"] = "";
            RowInformationRow["YTD_Month"] = Dtx.ReportBase.Utilities.GetMoneyString(providerData.YTD_providerAvailableDays, true);
            RowInformationRow["YTD_MonthPercent"] = "";
            RowInformationRow["ExtraMonth"] = "???";
            RowInformationRow["ExtraMonthPercent"] = "???";
            m_RowInformationDataTable.Rows.Add(RowInformationRow);
            #endregion # of Days for Production

            #region Average Daily Production
            RowInformationRow = m_RowInformationDataTable.NewRow();
            RowInformationRow["RowName"] = "Average Daily Production";
            RowInformationRow["GroupID"] = GroupID;
            RowInformationRow["SectionType"] = (int)sectionType;
            // Each average is followed by a suffix from GetDenominatorString, given the production
            // total for the daily rows and the available time for the hourly rows, one per column.
            denominatorString = GetDenominatorString(providerData.MTD_prevProviderProduction);
            RowInformationRow["PreviousMonth"] = Dtx.ReportBase.Utilities.GetMoneyString(providerData.MTD_prevProviderAverageDailyProduction) + denominatorString;
            RowInformationRow["PrevMonthPercent"] = "";
            denominatorString = GetDenominatorString(providerData.MTD_providerProduction);
            RowInformationRow["CurrentMonth"] = Dtx.ReportBase.Utilities.GetMoneyString(providerData.MTD_providerAverageDailyProduction) + denominatorString;
            RowInformationRow["CurMonthPercent"] = "";
            denominatorString = GetDenominatorString(providerData.YTD_providerProduction);
            RowInformationRow["YTD_Month"] = Dtx.ReportBase.Utilities.GetMoneyString(providerData.YTD_providerAverageDailyProduction) + denominatorString;
            RowInformationRow["YTD_MonthPercent"] = "";
            RowInformationRow["ExtraMonth"] = "???";
            RowInformationRow["ExtraMonthPercent"] = "???";
            m_RowInformationDataTable.Rows.Add(RowInformationRow);
            #endregion Average Daily Production

            #region Average Hourly Production
            // Same average hourly values that AddScheduleManagementRows writes, but here each one
            // is followed by the denominator suffix.
            RowInformationRow = m_RowInformationDataTable.NewRow();
            RowInformationRow["RowName"] = "Average Hourly Production";
            RowInformationRow["GroupID"] = GroupID;
            RowInformationRow["SectionType"] = (int)sectionType;
            denominatorString = GetDenominatorString(providerData.MTD_prevProviderAvailableTime);
            RowInformationRow["PreviousMonth"] = Dtx.ReportBase.Utilities.GetMoneyString(providerData.MTD_prevProviderAverageHourlyProduction) + denominatorString;
            RowInformationRow["PrevMonthPercent"] = "";
            denominatorString = GetDenominatorString(providerData.MTD_providerAvailableTime);
            RowInformationRow["CurrentMonth"] = Dtx.ReportBase.Utilities.GetMoneyString(providerData.MTD_providerAverageHourlyProduction) + denominatorString;
            RowInformationRow["CurMonthPercent"] = "";
            denominatorString = GetDenominatorString(providerData.YTD_providerAvailableTime);
            RowInformationRow["YTD_Month"] = Dtx.ReportBase.Utilities.GetMoneyString(providerData.YTD_providerAverageHourlyProduction) + denominatorString;
            RowInformationRow["YTD_MonthPercent"] = "";
            RowInformationRow["ExtraMonth"] = "???";
            RowInformationRow["ExtraMonthPercent"] = "???";
            m_RowInformationDataTable.Rows.Add(RowInformationRow);
            #endregion Average Hourly Production

            #region Unfilled Hours
            // Unfilled hours are formatted with the same one-argument GetMoneyString call as the
            // money amounts.
            RowInformationRow = m_RowInformationDataTable.NewRow();
            RowInformationRow["RowName"] = "Unfilled Hours";
            RowInformationRow["GroupID"] = GroupID;
            RowInformationRow["SectionType"] = (int)sectionType;
            RowInformationRow["PreviousMonth"] = Dtx.ReportBase.Utilities.GetMoneyString(providerData.MTD_prevProviderUnfilledHours);
            RowInformationRow["PrevMonthPercent"] = "";
            RowInformationRow["CurrentMonth"] = Dtx.ReportBase.Utilities.GetMoneyString(providerData.MTD_providerUnfilledHours);
            RowInformationRow["CurMonthPercent"] = "";
            RowInformationRow["YTD_Month"] = Dtx.ReportBase.Utilities.GetMoneyString(providerData.YTD_providerUnfilledHours);
            RowInformationRow["YTD_MonthPercent"] = "";
            RowInformationRow["ExtraMonth"] = "???";
            RowInformationRow["ExtraMonthPercent"] = "???";
            m_RowInformationDataTable.Rows.Add(RowInformationRow);
            #endregion Unfilled Hours
        }

        private string GetDenominatorString(decimal denominator)
        {
            string denominatorString = "";

            return denominatorString;
        }

        /// <summary>
        /// Appends seven rows to one provider's schedule management group, each with previous
        /// month, current month, year to date and next month values, the last from the Next_ fields
        /// in the Extra columns. Used for dentists and hygienists alike; only the wording of the
        /// final row depends on ProviderIsDentist.
        /// </summary>
        private void AddScheduleManagementRows(ProviderData providerData, int GroupID, SectionType sectionType)
        {
            #region Average Hourly Production (scheduling stat)
            DataRow RowInformationRow = m_RowInformationDataTable.NewRow();
            RowInformationRow["RowName"] = "Average Hourly Production";
            RowInformationRow["GroupID"] = GroupID;
            RowInformationRow["SectionType"] = (int)sectionType;
            // Same values as the production section's average hourly row but without a denominator
            // suffix.
            RowInformationRow["PreviousMonth"] = Dtx.ReportBase.Utilities.GetMoneyString(providerData.MTD_prevProviderAverageHourlyProduction);
            RowInformationRow["PrevMonthPercent"] = "";
            RowInformationRow["CurrentMonth"] = Dtx.ReportBase.Utilities.GetMoneyString(providerData.MTD_providerAverageHourlyProduction);
            RowInformationRow["CurMonthPercent"] = "";
            RowInformationRow["YTD_Month"] = Dtx.ReportBase.Utilities.GetMoneyString(providerData.YTD_providerAverageHourlyProduction);
            RowInformationRow["YTD_MonthPercent"] = "";
            RowInformationRow["ExtraMonth"] = Dtx.ReportBase.Utilities.GetMoneyString(providerData.Next_providerAverageHourlyProduction);
            RowInformationRow["ExtraMonthPercent"] = "";
            m_RowInformationDataTable.Rows.Add(RowInformationRow);
            #endregion Average Hourly Production (scheduling stat)

            #region Unfilled Hours (scheduling stat)
            // Unfilled hours repeat the production section's row and add the next-month value in
            // the Extra columns.
            RowInformationRow = m_RowInformationDataTable.NewRow();
            RowInformationRow["RowName"] = "Unfilled Hours";
            RowInformationRow["GroupID"] = GroupID;
            RowInformationRow["SectionType"] = (int)sectionType;
            RowInformationRow["PreviousMonth"] = Dtx.ReportBase.Utilities.GetMoneyString(providerData.MTD_prevProviderUnfilledHours);
            RowInformationRow["PrevMonthPercent"] = "";
            RowInformationRow["CurrentMonth"] = Dtx.ReportBase.Utilities.GetMoneyString(providerData.MTD_providerUnfilledHours);
            RowInformationRow["CurMonthPercent"] = "";
            RowInformationRow["YTD_Month"] = Dtx.ReportBase.Utilities.GetMoneyString(providerData.YTD_providerUnfilledHours);
            RowInformationRow["YTD_MonthPercent"] = "";
            RowInformationRow["ExtraMonth"] = Dtx.ReportBase.Utilities.GetMoneyString(providerData.Next_providerUnfilledHours);
            RowInformationRow["ExtraMonthPercent"] = "";
            m_RowInformationDataTable.Rows.Add(RowInformationRow);
            #endregion Unfilled Hours (scheduling stat)

            #region Scheduled Hours (% practice) (scheduling stat)
            // Hours are formatted with GetMoneyString, and each percent is the stored value with
            // "%" appended, not scaled by 100.
            RowInformationRow = m_RowInformationDataTable.NewRow();
            RowInformationRow["RowName"] = "Scheduled Hours (% practice)";
            RowInformationRow["GroupID"] = GroupID;
            RowInformationRow["SectionType"] = (int)sectionType;
            RowInformationRow["PreviousMonth"] = Dtx.ReportBase.Utilities.GetMoneyString(providerData.MTD_prevProviderScheduledTime);
            RowInformationRow["PrevMonthPercent"] = providerData.MTD_prevProviderScheduledTimePercentOfTotalScheduled.ToString() + "%";
            RowInformationRow["CurrentMonth"] = Dtx.ReportBase.Utilities.GetMoneyString(providerData.MTD_providerScheduledTime);
            RowInformationRow["CurMonthPercent"] = providerData.MTD_providerScheduledTimePercentOfTotalScheduled.ToString() + "%";
            RowInformationRow["YTD_Month"] = Dtx.ReportBase.Utilities.GetMoneyString(providerData.YTD_providerScheduledTime);
            RowInformationRow["YTD_MonthPercent"] = providerData.YTD_providerScheduledTimePercentOfTotalScheduled.ToString() + "%";
            RowInformationRow["ExtraMonth"] = Dtx.ReportBase.Utilities.GetMoneyString(providerData.Next_providerScheduledTime);
            RowInformationRow["ExtraMonthPercent"] = providerData.Next_providerScheduledTimePercentOfTotalScheduled.ToString() + "%";
            m_RowInformationDataTable.Rows.Add(RowInformationRow);
            #endregion Scheduled Hours (% practice) (scheduling stat)
            
            #region # of Broken Appts not re-appt’d (% practice) 
            // Broken appointment counts are the only cells here stored as decimals rather than
            // strings.
            RowInformationRow = m_RowInformationDataTable.NewRow();
            RowInformationRow["RowName"] = "# of Broken Appts not re-appt’d (% practice)";
            RowInformationRow["GroupID"] = GroupID;
            RowInformationRow["SectionType"] = (int)sectionType;
            // Rounded to whole numbers with halves away from zero, for example 2.5 becomes 3, 2.4
            // becomes 2 and -2.5 becomes -3.
            RowInformationRow["PreviousMonth"] = decimal.Round(providerData.MTD_prevProviderBrokenAppointments, 0, MidpointRounding.AwayFromZero);
            RowInformationRow["PrevMonthPercent"] = providerData.MTD_prevProviderBrokenApptsPercentOfTotalBrokenAppts.ToString() + "%";
            RowInformationRow["CurrentMonth"] = decimal.Round(providerData.MTD_providerBrokenAppointments, 0, MidpointRounding.AwayFromZero);
            RowInformationRow["CurMonthPercent"] = providerData.MTD_providerBrokenApptsPercentOfTotalBrokenAppts.ToString() + "%";
            RowInformationRow["YTD_Month"] = decimal.Round(providerData.YTD_providerBrokenAppointments, 0, MidpointRounding.AwayFromZero);
            RowInformationRow["YTD_MonthPercent"] = providerData.YTD_providerBrokenApptsPercentOfTotalBrokenAppts.ToString() + "%";
            RowInformationRow["ExtraMonth"] = decimal.Round(providerData.Next_providerBrokenAppointments, 0, MidpointRounding.AwayFromZero);
            RowInformationRow["ExtraMonthPercent"] = providerData.Next_providerBrokenApptsPercentOfTotalBrokenAppts.ToString() + "%";
            m_RowInformationDataTable.Rows.Add(RowInformationRow);
            #endregion # of Broken Appts not re-appt’d (% practice) 

            #region Sched Hours for Broken Appts (% provider)
            // The percent here is against the provider's own scheduled time, unlike the
            // practice-wide shares in the rows above.
            RowInformationRow = m_RowInformationDataTable.NewRow();
            RowInformationRow["RowName"] = "Sched Hours for Broken Appts (% provider)";
            RowInformationRow["GroupID"] = GroupID;
            RowInformationRow["SectionType"] = (int)sectionType;
            RowInformationRow["PreviousMonth"] = Dtx.ReportBase.Utilities.GetMoneyString(providerData.MTD_prevProviderBrokenApptScheduledHours);
            RowInformationRow["PrevMonthPercent"] = providerData.MTD_prevProviderBrokenApptPercentOfScheduled.ToString() + "%";
            RowInformationRow["CurrentMonth"] = Dtx.ReportBase.Utilities.GetMoneyString(providerData.MTD_providerBrokenApptScheduledHours);
            RowInformationRow["CurMonthPercent"] = providerData.MTD_providerBrokenApptPercentOfScheduled.ToString() + "%";
            RowInformationRow["YTD_Month"] = Dtx.ReportBase.Utilities.GetMoneyString(providerData.YTD_providerBrokenApptScheduledHours);
            RowInformationRow["YTD_MonthPercent"] = providerData.YTD_providerBrokenApptPercentOfScheduled.ToString() + "%";
            RowInformationRow["ExtraMonth"] = Dtx.ReportBase.Utilities.GetMoneyString(providerData.Next_providerBrokenApptScheduledHours);
            RowInformationRow["ExtraMonthPercent"] = providerData.Next_providerBrokenApptPercentOfScheduled.ToString() + "%";
            m_RowInformationDataTable.Rows.Add(RowInformationRow);
            #endregion Sched Hours for Broken Appts (% provider)

            #region Revenue Lost from Broken Appts (% practice)
            // Lost revenue uses GetMoneyString for the amounts and unscaled percents against the
            // practice total.
            RowInformationRow = m_RowInformationDataTable.NewRow();
            RowInformationRow["RowName"] = "Revenue Lost from Broken Appts (% practice)";
            RowInformationRow["GroupID"] = GroupID;
            RowInformationRow["SectionType"] = (int)sectionType;
            RowInformationRow["PreviousMonth"] = Dtx.ReportBase.Utilities.GetMoneyString(providerData.MTD_prevProviderBrokenApptRevenueLost);
            RowInformationRow["PrevMonthPercent"] = providerData.MTD_prevProviderBrokenApptRevenueLostPercentOfTotalRevenueLost.ToString() + "%";
            RowInformationRow["CurrentMonth"] = Dtx.ReportBase.Utilities.GetMoneyString(providerData.MTD_providerBrokenApptRevenueLost);
            RowInformationRow["CurMonthPercent"] = providerData.MTD_providerBrokenApptRevenueLostPercentOfTotalRevenueLost.ToString() + "%";
            RowInformationRow["YTD_Month"] = Dtx.ReportBase.Utilities.GetMoneyString(providerData.YTD_providerBrokenApptRevenueLost);
            RowInformationRow["YTD_MonthPercent"] = providerData.YTD_providerBrokenApptRevenueLostPercentOfTotalRevenueLost.ToString() + "%";
            RowInformationRow["ExtraMonth"] = Dtx.ReportBase.Utilities.GetMoneyString(providerData.Next_providerBrokenApptRevenueLost);
            RowInformationRow["ExtraMonthPercent"] = providerData.Next_providerBrokenApptRevenueLostPercentOfTotalRevenueLost.ToString() + "%";
            m_RowInformationDataTable.Rows.Add(RowInformationRow);
            #endregion Revenue Lost from Broken Appts (% practice)

            #region Value of Unfilled Hours (% practice) 
            RowInformationRow = m_RowInformationDataTable.NewRow();
            // Only the row label changes, naming the dentist or hygienist total the percent is
            // taken against; the values come from the same fields either way.
            if (providerData.ProviderIsDentist)
            {
                RowInformationRow["RowName"] = "Value of Unfilled Hours (% of Dentist Total)";
            }
            else
            {
                RowInformationRow["RowName"] = "Value of Unfilled Hours (% of Hygienist Total)";
            }
            RowInformationRow["GroupID"] = GroupID;
            RowInformationRow["SectionType"] = (int)sectionType;
            RowInformationRow["PreviousMonth"] = Dtx.ReportBase.Utilities.GetMoneyString(providerData.MTD_prevValueOfProviderUnfilledHours);
            RowInformationRow["PrevMonthPercent"] = providerData.MTD_PrevValueOfProviderUnfilledHoursPercentOfTotalUnfilledHours.ToString() + "%";
            RowInformationRow["CurrentMonth"] = Dtx.ReportBase.Utilities.GetMoneyString(providerData.MTD_valueOfProviderUnfilledHours);
            RowInformationRow["CurMonthPercent"] = providerData.MTD_valueOfProviderUnfilledHoursPercentOfTotalUnfilledHours.ToString() + "%";
            RowInformationRow["YTD_Month"] = Dtx.ReportBase.Utilities.GetMoneyString(providerData.YTD_valueOfProviderUnfilledHours);
            RowInformationRow["YTD_MonthPercent"] = providerData.YTD_valueOfProviderUnfilledHoursPercentOfTotalUnfilledHours.ToString() + "%";
            RowInformationRow["ExtraMonth"] = Dtx.ReportBase.Utilities.GetMoneyString(providerData.Next_valueOfProviderUnfilledHours);
            RowInformationRow["ExtraMonthPercent"] = providerData.Next_valueOfProviderUnfilledHoursPercentOfTotalUnfilledHours.ToString() + "%";
            m_RowInformationDataTable.Rows.Add(RowInformationRow);
            #endregion Value of Unfilled Hours (% practice) 
        }

        /// <summary>
        /// Appends seven new patient analysis rows to one dentist's group. Patient counts and
        /// diagnosed amounts are plain ToString values, accepted and average amounts go through
        /// GetMoneyString, and every percent is the stored value with "%" appended.
        /// </summary>
        private void AddNewPatAnalysisRows(ProviderData providerData, int GroupID, SectionType sectionType)
        {
            #region # of New Patients by First Visit (% practice)
            DataRow RowInformationRow = m_RowInformationDataTable.NewRow();
            RowInformationRow["RowName"] = "# of New Patients by First Visit (% practice)";
            RowInformationRow["GroupID"] = GroupID;
            RowInformationRow["SectionType"] = (int)sectionType;
            // Counts use ToString with the current culture, so no money or thousands formatting is
            // applied.
            RowInformationRow["PreviousMonth"] = providerData.MTD_prevProviderNewPatients.ToString();
            RowInformationRow["PrevMonthPercent"] = providerData.MTD_prevProviderPercentOfNewPatients.ToString() + "%";
            RowInformationRow["CurrentMonth"] = providerData.MTD_providerNewPatients.ToString();
            RowInformationRow["CurMonthPercent"] = providerData.MTD_providerPercentOfNewPatients.ToString() + "%";
            RowInformationRow["YTD_Month"] = providerData.YTD_providerNewPatients.ToString();
            RowInformationRow["YTD_MonthPercent"] = providerData.YTD_providerPercentOfNewPatients.ToString() + "%";
            RowInformationRow["ExtraMonth"] = "???";
            RowInformationRow["ExtraMonthPercent"] = "???";
            m_RowInformationDataTable.Rows.Add(RowInformationRow);

            #endregion # of New Patients by First Visit (% practice)

            #region Tx Amount Diagnosed, New Patients (% practice)
            RowInformationRow = m_RowInformationDataTable.NewRow();
            RowInformationRow["RowName"] = "Tx Amount Diagnosed, New Patients (% practice)";
            RowInformationRow["GroupID"] = GroupID;
            RowInformationRow["SectionType"] = (int)sectionType;
            // Diagnosed amounts also use plain ToString, so they appear in their own type's
            // default format rather than through GetMoneyString.
            RowInformationRow["PreviousMonth"] = providerData.MTD_prevProviderAmountOfTxDiagnosedForNewPatients.ToString();
            RowInformationRow["PrevMonthPercent"] = providerData.MTD_prevProviderPercentOfTxDiagnosedForNewPatients.ToString() + "%";
            RowInformationRow["CurrentMonth"] = providerData.MTD_providerAmountOfTxDiagnosedForNewPatients.ToString();
            RowInformationRow["CurMonthPercent"] = providerData.MTD_providerPercentOfTxDiagnosedForNewPatients.ToString() + "%";
            RowInformationRow["YTD_Month"] = providerData.YTD_providerAmountOfTxDiagnosedForNewPatients.ToString();
            RowInformationRow["YTD_MonthPercent"] = providerData.YTD_providerPercentOfTxDiagnosedForNewPatients.ToString() + "%";
            RowInformationRow["ExtraMonth"] = "???";
            RowInformationRow["ExtraMonthPercent"] = "???";
            m_RowInformationDataTable.Rows.Add(RowInformationRow);

            #endregion Tx Amount Diagnosed, New Patients (% practice)

            #region Tx Amount Accepted, New Patients (% practice)
            RowInformationRow = m_RowInformationDataTable.NewRow();
            RowInformationRow["RowName"] = "Tx Amount Accepted, New Patients (% practice)";
            RowInformationRow["GroupID"] = GroupID;
            RowInformationRow["SectionType"] = (int)sectionType;
            // Accepted amounts are formatted as money, unlike the diagnosed amounts in the row
            // above.
            RowInformationRow["PreviousMonth"] = Dtx.ReportBase.Utilities.GetMoneyString(providerData.MTD_prevProviderAmountAcceptedByNewPatients);
            RowInformationRow["PrevMonthPercent"] = providerData.MTD_prevProviderPercentAcceptedByNewPatients.ToString() + "%";
            RowInformationRow["CurrentMonth"] = Dtx.ReportBase.Utilities.GetMoneyString(providerData.MTD_providerAmountAcceptedByNewPatients);
            RowInformationRow["CurMonthPercent"] = providerData.MTD_providerPercentAcceptedByNewPatients.ToString() + "%";
            RowInformationRow["YTD_Month"] = Dtx.ReportBase.Utilities.GetMoneyString(providerData.YTD_providerAmountAcceptedByNewPatients);
            RowInformationRow["YTD_MonthPercent"] = providerData.YTD_providerPercentAcceptedByNewPatients.ToString() + "%";
            RowInformationRow["ExtraMonth"] = "???";
            RowInformationRow["ExtraMonthPercent"] = "???";
            m_RowInformationDataTable.Rows.Add(RowInformationRow);

            #endregion Tx Amount Accepted, New Patients (% practice)

            #region Average Tx Amt Diagnosed, New Patients (% practice)
            // The average amounts are formatted as money, each followed by its unscaled percent.
            RowInformationRow = m_RowInformationDataTable.NewRow();
            RowInformationRow["RowName"] = "Average Tx Amt Diagnosed, New Patients (% practice)";
            RowInformationRow["GroupID"] = GroupID;
            RowInformationRow["SectionType"] = (int)sectionType;
            RowInformationRow["PreviousMonth"] = Dtx.ReportBase.Utilities.GetMoneyString(providerData.MTD_prevProviderAverageNewPatientPotential);
            RowInformationRow["PrevMonthPercent"] = providerData.MTD_prevProviderPercentAverageNewPatientPotential.ToString() + "%";
            RowInformationRow["CurrentMonth"] = Dtx.ReportBase.Utilities.GetMoneyString(providerData.MTD_providerAverageNewPatientPotential);
            RowInformationRow["CurMonthPercent"] = providerData.MTD_providerPercentAverageNewPatientPotential.ToString() + "%";
            RowInformationRow["YTD_Month"] = Dtx.ReportBase.Utilities.GetMoneyString(providerData.YTD_providerAverageNewPatientPotential);
            RowInformationRow["YTD_MonthPercent"] = providerData.YTD_providerPercentAverageNewPatientPotential.ToString() + "%";
            RowInformationRow["ExtraMonth"] = "???";
            RowInformationRow["ExtraMonthPercent"] = "???";
            m_RowInformationDataTable.Rows.Add(RowInformationRow);

            #endregion Average Tx Amt Diagnosed, New Patients (% practice)

            #region # of New Patients Referred BY Patient (% provider)

            // The three referral rows (by patient, by doctor or other, by all) share one layout,
            // each percent taken against the provider rather than the practice.
            RowInformationRow = m_RowInformationDataTable.NewRow();
            RowInformationRow["RowName"] = "# of New Patients Referred BY Patient (% provider)";
            RowInformationRow["GroupID"] = GroupID;
            RowInformationRow["SectionType"] = (int)sectionType;
            RowInformationRow["PreviousMonth"] = providerData.MTD_prevProviderNewPatientsReferredBYPatient.ToString();
            RowInformationRow["PrevMonthPercent"] = providerData.MTD_prevProviderPercentOfNewPatientsReferredBYPatient.ToString() + "%";
            RowInformationRow["CurrentMonth"] = providerData.MTD_providerNewPatientsReferredBYPatient.ToString();
            RowInformationRow["CurMonthPercent"] = providerData.MTD_providerPercentOfNewPatientsReferredBYPatient.ToString() + "%";
            RowInformationRow["YTD_Month"] = providerData.YTD_providerNewPatientsReferredBYPatient.ToString();
            RowInformationRow["YTD_MonthPercent"] = providerData.YTD_providerPercentOfNewPatientsReferredBYPatient.ToString() + "%";
            RowInformationRow["ExtraMonth"] = "???";
            RowInformationRow["ExtraMonthPercent"] = "???";
            m_RowInformationDataTable.Rows.Add(RowInformationRow);

            #endregion # of New Patients Referred BY Patient (% provider)

            #region # of New Patients Referred BY Doctor/Other (% provider)
            RowInformationRow = m_RowInformationDataTable.NewRow();
            RowInformationRow["RowName"] = "# of New Patients Referred BY Doctor/Other (% provider)";
            RowInformationRow["GroupID"] = GroupID;
            RowInformationRow["SectionType"] = (int)sectionType;
            RowInformationRow["PreviousMonth"] = providerData.MTD_prevProviderNewPatientsReferredBYDrOther.ToString();
            RowInformationRow["PrevMonthPercent"] = providerData.MTD_prevProviderPercentOfNewPatientsReferredBYDrOther.ToString() + "%";
            RowInformationRow["CurrentMonth"] = providerData.MTD_providerNewPatientsReferredBYDrOther.ToString();
            RowInformationRow["CurMonthPercent"] = providerData.MTD_providerPercentOfNewPatientsReferredBYDrOther.ToString() + "%";
            RowInformationRow["YTD_Month"] = providerData.YTD_providerNewPatientsReferredBYDrOther.ToString();
            RowInformationRow["YTD_MonthPercent"] = providerData.YTD_providerPercentOfNewPatientsReferredBYDrOther.ToString() + "%";
            RowInformationRow["ExtraMonth"] = "???";
            RowInformationRow["ExtraMonthPercent"] = "???";
            m_RowInformationDataTable.Rows.Add(RowInformationRow);

            #endregion # of New Patients Referred BY Doctor/Other (% provider)

            #region # of New Patients Referred BY all (% provider)
            // The last row of the group; like the rows above it fills only the previous, current
            // and year-to-date columns from ProviderData.
            RowInformationRow = m_RowInformationDataTable.NewRow();
            RowInformationRow["RowName"] = "# of New Patients Referred BY all (% provider)";
            RowInformationRow["GroupID"] = GroupID;
            RowInformationRow["SectionType"] = (int)sectionType;
            RowInformationRow["PreviousMonth"] = providerData.MTD_prevProviderNewPatientsReferredBYAll.ToString();
            RowInformationRow["PrevMonthPercent"] = providerData.MTD_prevProviderPercentOfNewPatientsReferredBYAll.ToString() + "%";
            RowInformationRow["CurrentMonth"] = providerData.MTD_providerNewPatientsReferredBYAll.ToString();
            RowInformationRow["CurMonthPercent"] = providerData.MTD_providerPercentOfNewPatientsReferredBYAll.ToString() + "%";
            RowInformationRow["YTD_Month"] = providerData.YTD_providerNewPatientsReferredBYAll.ToString();
            RowInformationRow["YTD_MonthPercent"] = providerData.YTD_providerPercentOfNewPatientsReferredBYAll.ToString() + "%";
            RowInformationRow["ExtraMonth"] = "???";
            RowInformationRow["ExtraMonthPercent"] = "???";
            m_RowInformationDataTable.Rows.Add(RowInformationRow);

            #endregion # of New Patients Referred BY all (% provider)
        }

        private void Add2MonthGroup(int sectionID, int GroupID, SectionType sectionType)
        {

        }
    }
}
