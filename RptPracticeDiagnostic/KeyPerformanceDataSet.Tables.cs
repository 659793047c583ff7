/*
 * Holds the key performance report data in memory as a typed DataSet. The constructor builds ten
 * DataTable subclasses. Each subclass declares its columns in its own constructor and keeps every
 * DataColumn in a property, so row accessors can index by column object instead of by name. When a
 * caller asks a table for a row, DataTable calls back into NewRowFromBuilder, which returns the
 * table's own row class; PracticeTotalsRow then reads and writes through the cached columns. Apart
 * from one non-null column, no key, constraint or relation is declared, so each table is filled on
 * its own and accepts duplicate rows.
 */
namespace RptPracticeDiagnostic {
    #region Using Directives

    using System;
    using System.Data;
    using System.Diagnostics;
    using System.Xml.Schema;

    #endregion Using Directives

    /// <summary>
    /// The body of the typed data set: its ten tables, in the generator's order, and the head of
    /// PracticeTotalsRow. The row classes and the row-change events are in the other three parts.
    /// </summary>
    public partial class KeyPerformanceDataSet : DataSet {

        /// <summary>
        /// The constructor builds all ten tables, so a new instance needs no further setup before
        /// it is filled. DebuggerNonUserCode lets the debugger step over it when Just My Code is
        /// on.
        /// </summary>
        [DebuggerNonUserCode()]
        public KeyPerformanceDataSet() {
            // DataSetName becomes the root element name in any XML this DataSet writes.
            this.DataSetName = "KeyPerformanceDataSet";
            // Tables are added in this order, so Tables[0] is PracticeTotals and Tables[9] is
            // MainInfo. Any code that indexes Tables by position depends on this order. Every
            // table constructor is internal, so code outside this assembly cannot create these
            // tables itself.
            this.Tables.Add(new PracticeTotalsDataTable());
            this.Tables.Add(new TotalsTypeDataTable());
            this.Tables.Add(new SectionDataDataTable());
            this.Tables.Add(new AgedAccountsDataTable());
            this.Tables.Add(new CollectionsDataDataTable());
            this.Tables.Add(new DataPrevMtdYtdBDataTable());
            this.Tables.Add(new ContCareDataTable());
            this.Tables.Add(new SchedManagementDataTable());
            this.Tables.Add(new ChartHeadersDataTable());
            this.Tables.Add(new MainInfoDataTable());
        }

        /// <summary>
        /// The schema XmlSerializer asks for through the class's XmlSchemaProvider attribute.
        /// </summary>
        public static XmlSchemaComplexType GetTypedDataSetSchema(XmlSchemaSet xs) {
            // Delegates to DataSet.GetDataSetSchema with the same schema set, so callers get
            // whatever that base method builds. Nothing about the ten tables' columns is added
            // here.
            return GetDataSetSchema(xs);
        }

        #region Class PracticeTotalsDataTable
        /// <summary>
        /// Table "PracticeTotals" has eighteen columns. TotalsTypeKey, TotalID and RowType are
        /// ints, the two flag icons are byte arrays, and every other column, figures included, is a
        /// string.
        /// </summary>
        public class PracticeTotalsDataTable : DataTable {
            /// <summary>
            /// Columns.Add(name, type) creates the column, appends it and returns it, so each
            /// property holds the very DataColumn that lives in the table. The order of the Add
            /// calls is the column order used by ItemArray and by written XML.
            /// </summary>
            [DebuggerNonUserCode()]
            internal PracticeTotalsDataTable() : base("PracticeTotals") {
                // The figure columns are strings, so sorting or comparing them in a DataView is
                // textual: "9" sorts after "10".
                this.TotalsTypeKeyColumn = this.Columns.Add("TotalsTypeKey", typeof(int));
                this.NameColumn = this.Columns.Add("Name", typeof(string));
                this.PrevActualColumn = this.Columns.Add("PrevActual", typeof(string));
                this.ActualColumn = this.Columns.Add("Actual", typeof(string));
                this.BenchMarkColumn = this.Columns.Add("BenchMark", typeof(string));
                this.VarianceColumn = this.Columns.Add("Variance", typeof(string));
                this.YTD_ActualColumn = this.Columns.Add("YTD_Actual", typeof(string));
                this.YTD_BenchMarkColumn = this.Columns.Add("YTD_BenchMark", typeof(string));
                this.YTD_VarianceColumn = this.Columns.Add("YTD_Variance", typeof(string));
                this.PrevActualPercentColumn = this.Columns.Add("PrevActualPercent", typeof(string));
                this.ActualPercentColumn = this.Columns.Add("ActualPercent", typeof(string));
                this.YTD_ActualPercentColumn = this.Columns.Add("YTD_ActualPercent", typeof(string));
                // FlagIcon and YTD_FlagIcon are the only byte-array columns in the whole data set.
                this.FlagIconColumn = this.Columns.Add("FlagIcon", typeof(byte[]));
                this.TotalIDColumn = this.Columns.Add("TotalID", typeof(int));
                this.YTD_FlagIconColumn = this.Columns.Add("YTD_FlagIcon", typeof(byte[]));
                this.RowTypeColumn = this.Columns.Add("RowType", typeof(int));
                // MTD_Next and MTD_Percent come after the flag and key columns, so their ItemArray
                // positions are 16 and 17. They are not next to the other month figures.
                this.MTD_NextColumn = this.Columns.Add("MTD_Next", typeof(string));
                this.MTD_PercentColumn = this.Columns.Add("MTD_Percent", typeof(string));
                // Only TotalsTypeKey refuses DBNull. A row added to Rows without a key throws
                // NoNullAllowedException, while every other column here and in the other tables
                // may stay DBNull. The column is not unique, so two rows may share a key.
                this.TotalsTypeKeyColumn.AllowDBNull = false;
            }

            /// <summary>
            /// Each property is set once in the constructor and then only read. PracticeTotalsRow
            /// uses it to reach the value by column object, which avoids a name lookup on every
            /// access.
            /// </summary>
            internal DataColumn TotalsTypeKeyColumn { get; private set; }
            internal DataColumn NameColumn { get; private set; }
            internal DataColumn PrevActualColumn { get; private set; }
            internal DataColumn ActualColumn { get; private set; }
            internal DataColumn BenchMarkColumn { get; private set; }
            internal DataColumn VarianceColumn { get; private set; }
            internal DataColumn YTD_ActualColumn { get; private set; }
            internal DataColumn YTD_BenchMarkColumn { get; private set; }
            internal DataColumn YTD_VarianceColumn { get; private set; }
            internal DataColumn PrevActualPercentColumn { get; private set; }
            internal DataColumn ActualPercentColumn { get; private set; }
            internal DataColumn YTD_ActualPercentColumn { get; private set; }
            internal DataColumn FlagIconColumn { get; private set; }
            internal DataColumn TotalIDColumn { get; private set; }
            internal DataColumn YTD_FlagIconColumn { get; private set; }
            internal DataColumn RowTypeColumn { get; private set; }
            internal DataColumn MTD_NextColumn { get; private set; }
            internal DataColumn MTD_PercentColumn { get; private set; }

            /// <summary>
            /// DataTable calls this whenever it creates a row, such as in NewRow. Returning the
            /// typed row is what lets callers cast this table's rows to PracticeTotalsRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new PracticeTotalsRow(builder);
            }

            /// <summary>
            /// Must name the same class that NewRowFromBuilder builds. DataTable uses it as the
            /// element type when it creates arrays of rows.
            /// </summary>
            protected override Type GetRowType() {
                return typeof(PracticeTotalsRow);
            }
        }
        #endregion Class PracticeTotalsDataTable

        #region Class TotalsTypeDataTable
        /// <summary>
        /// Table "TotalsType" pairs a TotalsTypeKey with a name and a SectionKey. Those key columns
        /// share names with columns in PracticeTotals and SectionData, but no DataRelation or
        /// constraint ties them together. Matching is left to the code that reads the tables, and
        /// orphan or repeated keys are accepted.
        /// </summary>
        public class TotalsTypeDataTable : DataTable {
            [DebuggerNonUserCode()]
            internal TotalsTypeDataTable() : base("TotalsType") {
                // Unlike in PracticeTotals, TotalsTypeKey here allows DBNull.
                this.TotalsTypeKeyColumn = this.Columns.Add("TotalsTypeKey", typeof(int));
                this.TotalsNameColumn = this.Columns.Add("TotalsName", typeof(string));
                this.SectionKeyColumn = this.Columns.Add("SectionKey", typeof(int));
            }

            internal DataColumn TotalsTypeKeyColumn { get; private set; }
            internal DataColumn TotalsNameColumn { get; private set; }
            internal DataColumn SectionKeyColumn { get; private set; }

            /// <summary>
            /// The same pattern as PracticeTotals: the row class returned here and the type given
            /// by GetRowType must stay the same.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new TotalsTypeRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(TotalsTypeRow);
            }
        }
        #endregion Class TotalsTypeDataTable

        #region Class SectionDataDataTable
        /// <summary>
        /// Table "SectionData" holds one set of figures per row, labelled by SectionKey and
        /// SectionName. Nothing forces one row per SectionKey. SectionType is the only other int
        /// column; everything else is a string.
        /// </summary>
        public class SectionDataDataTable : DataTable {
            [DebuggerNonUserCode()]
            internal SectionDataDataTable() : base("SectionData") {
                this.SectionKeyColumn = this.Columns.Add("SectionKey", typeof(int));
                this.SectionNameColumn = this.Columns.Add("SectionName", typeof(string));
                // ActivePatBase is a string column, while ProductionBenchmarks takes the active
                // patient base as a decimal. A value taken from here for those methods must be
                // converted first.
                this.ActivePatBaseColumn = this.Columns.Add("ActivePatBase", typeof(string));
                this.MTDstringColumn = this.Columns.Add("MTDstring", typeof(string));
                this.YTDstringColumn = this.Columns.Add("YTDstring", typeof(string));
                this.SectionTypeColumn = this.Columns.Add("SectionType", typeof(int));
                this.PrevActualColumn = this.Columns.Add("PrevActual", typeof(string));
                this.ActualColumn = this.Columns.Add("Actual", typeof(string));
                this.BenchmarkColumn = this.Columns.Add("Benchmark", typeof(string));
                this.VarianceColumn = this.Columns.Add("Variance", typeof(string));
                // YTDActual, YTDBenchmark and YTDVariance have no underscore, unlike the YTD_
                // columns of PracticeTotals. Code that reads these columns by name must use this
                // table's spelling.
                this.YTDActualColumn = this.Columns.Add("YTDActual", typeof(string));
                this.YTDBenchmarkColumn = this.Columns.Add("YTDBenchmark", typeof(string));
                this.YTDVarianceColumn = this.Columns.Add("YTDVariance", typeof(string));
                // NextActual is the last column, at ItemArray position 13.
                this.NextActualColumn = this.Columns.Add("NextActual", typeof(string));
            }

            internal DataColumn SectionKeyColumn { get; private set; }
            internal DataColumn SectionNameColumn { get; private set; }
            internal DataColumn ActivePatBaseColumn { get; private set; }
            internal DataColumn MTDstringColumn { get; private set; }
            internal DataColumn YTDstringColumn { get; private set; }
            internal DataColumn SectionTypeColumn { get; private set; }
            internal DataColumn PrevActualColumn { get; private set; }
            internal DataColumn ActualColumn { get; private set; }
            internal DataColumn BenchmarkColumn { get; private set; }
            internal DataColumn VarianceColumn { get; private set; }
            internal DataColumn YTDActualColumn { get; private set; }
            internal DataColumn YTDBenchmarkColumn { get; private set; }
            internal DataColumn YTDVarianceColumn { get; private set; }
            internal DataColumn NextActualColumn { get; private set; }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new SectionDataRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(SectionDataRow);
            }
        }
        #endregion Class SectionDataDataTable

        #region Class AgedAccountsDataTable
        /// <summary>
        /// Table "AgedAccounts" has no key column. Its twenty string columns form four groups of
        /// five: AR_, Pend_, ARpercent and Pend_per_. Each group has current, 3160, 6190, over90
        /// and balance columns.
        /// </summary>
        public class AgedAccountsDataTable : DataTable {
            [DebuggerNonUserCode()]
            internal AgedAccountsDataTable() : base("AgedAccounts") {
                this.AR_currentColumn = this.Columns.Add("AR_current", typeof(string));
                this.AR_3160Column = this.Columns.Add("AR_3160", typeof(string));
                this.AR_6190Column = this.Columns.Add("AR_6190", typeof(string));
                this.AR_over90Column = this.Columns.Add("AR_over90", typeof(string));
                this.AR_balanceColumn = this.Columns.Add("AR_balance", typeof(string));
                this.Pend_currentColumn = this.Columns.Add("Pend_current", typeof(string));
                this.Pend_3160Column = this.Columns.Add("Pend_3160", typeof(string));
                this.Pend_6190Column = this.Columns.Add("Pend_6190", typeof(string));
                this.Pend_over90Column = this.Columns.Add("Pend_over90", typeof(string));
                this.Pend_balanceColumn = this.Columns.Add("Pend_balance", typeof(string));
                // The percent groups use two naming styles, ARpercentCurrent and Pend_per_current.
                // One name pattern cannot address all four groups.
                this.ARpercentCurrentColumn = this.Columns.Add("ARpercentCurrent", typeof(string));
                this.ARpercent3160Column = this.Columns.Add("ARpercent3160", typeof(string));
                this.ARpercent6190Column = this.Columns.Add("ARpercent6190", typeof(string));
                this.ARpercentOver90Column = this.Columns.Add("ARpercentOver90", typeof(string));
                this.ARpercentBalanceColumn = this.Columns.Add("ARpercentBalance", typeof(string));
                this.Pend_per_currentColumn = this.Columns.Add("Pend_per_current", typeof(string));
                this.Pend_per_3160Column = this.Columns.Add("Pend_per_3160", typeof(string));
                this.Pend_per_6190Column = this.Columns.Add("Pend_per_6190", typeof(string));
                this.Pend_per_over90Column = this.Columns.Add("Pend_per_over90", typeof(string));
                this.Pend_per_balanceColumn = this.Columns.Add("Pend_per_balance", typeof(string));
            }

            internal DataColumn AR_currentColumn { get; private set; }
            internal DataColumn AR_3160Column { get; private set; }
            internal DataColumn AR_6190Column { get; private set; }
            internal DataColumn AR_over90Column { get; private set; }
            internal DataColumn AR_balanceColumn { get; private set; }
            internal DataColumn Pend_currentColumn { get; private set; }
            internal DataColumn Pend_3160Column { get; private set; }
            internal DataColumn Pend_6190Column { get; private set; }
            internal DataColumn Pend_over90Column { get; private set; }
            internal DataColumn Pend_balanceColumn { get; private set; }
            internal DataColumn ARpercentCurrentColumn { get; private set; }
            internal DataColumn ARpercent3160Column { get; private set; }
            internal DataColumn ARpercent6190Column { get; private set; }
            internal DataColumn ARpercentOver90Column { get; private set; }
            internal DataColumn ARpercentBalanceColumn { get; private set; }
            internal DataColumn Pend_per_currentColumn { get; private set; }
            internal DataColumn Pend_per_3160Column { get; private set; }
            internal DataColumn Pend_per_6190Column { get; private set; }
            internal DataColumn Pend_per_over90Column { get; private set; }
            internal DataColumn Pend_per_balanceColumn { get; private set; }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new AgedAccountsRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(AgedAccountsRow);
            }
        }
        #endregion Class AgedAccountsDataTable

        #region Class CollectionsDataDataTable
        /// <summary>
        /// Table "CollectionsData" labels each row by C_Key and CMonthName. Its two measures are
        /// decimal rather than string, and all four columns allow DBNull.
        /// </summary>
        public class CollectionsDataDataTable : DataTable {
            [DebuggerNonUserCode()]
            internal CollectionsDataDataTable() : base("CollectionsData") {
                this.C_KeyColumn = this.Columns.Add("C_Key", typeof(int));
                this.CMonthNameColumn = this.Columns.Add("CMonthName", typeof(string));
                // A value of another type is converted to decimal when assigned, and a value that
                // cannot be converted makes the assignment throw.
                this.ARtoProductionColumn = this.Columns.Add("ARtoProduction", typeof(decimal));
                this.ARover90DaysColumn = this.Columns.Add("ARover90Days", typeof(decimal));
            }

            internal DataColumn C_KeyColumn { get; private set; }
            internal DataColumn CMonthNameColumn { get; private set; }
            internal DataColumn ARtoProductionColumn { get; private set; }
            internal DataColumn ARover90DaysColumn { get; private set; }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new CollectionsDataRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(CollectionsDataRow);
            }
        }
        #endregion Class CollectionsDataDataTable

        #region Class DataPrevMtdYtdBDataTable
        /// <summary>
        /// Table "DataPrevMtdYtdB" has PMYB_Key and eleven decimal measures. MonthName sits sixth
        /// in the list, at ItemArray position 5, so reading the measures by position must skip it.
        /// </summary>
        public class DataPrevMtdYtdBDataTable : DataTable {
            [DebuggerNonUserCode()]
            internal DataPrevMtdYtdBDataTable() : base("DataPrevMtdYtdB") {
                this.PMYB_KeyColumn = this.Columns.Add("PMYB_Key", typeof(int));
                this.PracticeAveProdColumn = this.Columns.Add("PracticeAveProd", typeof(decimal));
                this.DentistAveProdColumn = this.Columns.Add("DentistAveProd", typeof(decimal));
                this.HygienistAveProdColumn = this.Columns.Add("HygienistAveProd", typeof(decimal));
                this.TxCaseAcceptColumn = this.Columns.Add("TxCaseAccept", typeof(decimal));
                this.MonthNameColumn = this.Columns.Add("MonthName", typeof(string));
                this.NewPatCaseAcceptColumn = this.Columns.Add("NewPatCaseAccept", typeof(decimal));
                this.AdjustedCollectionsColumn = this.Columns.Add("AdjustedCollections", typeof(decimal));
                this.OTCCollectionsColumn = this.Columns.Add("OTCCollections", typeof(decimal));
                this.PatientPotentialColumn = this.Columns.Add("PatientPotential", typeof(decimal));
                this.RefByPatientColumn = this.Columns.Add("RefByPatient", typeof(decimal));
                this.RefByDoctorColumn = this.Columns.Add("RefByDoctor", typeof(decimal));
                this.RefByMarketingColumn = this.Columns.Add("RefByMarketing", typeof(decimal));
            }

            internal DataColumn PMYB_KeyColumn { get; private set; }
            internal DataColumn PracticeAveProdColumn { get; private set; }
            internal DataColumn DentistAveProdColumn { get; private set; }
            internal DataColumn HygienistAveProdColumn { get; private set; }
            internal DataColumn TxCaseAcceptColumn { get; private set; }
            internal DataColumn MonthNameColumn { get; private set; }
            internal DataColumn NewPatCaseAcceptColumn { get; private set; }
            internal DataColumn AdjustedCollectionsColumn { get; private set; }
            internal DataColumn OTCCollectionsColumn { get; private set; }
            internal DataColumn PatientPotentialColumn { get; private set; }
            internal DataColumn RefByPatientColumn { get; private set; }
            internal DataColumn RefByDoctorColumn { get; private set; }
            internal DataColumn RefByMarketingColumn { get; private set; }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new DataPrevMtdYtdBRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(DataPrevMtdYtdBRow);
            }
        }
        #endregion Class DataPrevMtdYtdBDataTable

        #region Class ContCareDataTable
        /// <summary>
        /// Table "ContCare" has the same key, label and value shape as CollectionsData, but with a
        /// single decimal measure. Its key and label columns carry a cc prefix, so the monthly
        /// tables cannot be read through shared column names.
        /// </summary>
        public class ContCareDataTable : DataTable {
            [DebuggerNonUserCode()]
            internal ContCareDataTable() : base("ContCare") {
                this.ccKeyColumn = this.Columns.Add("ccKey", typeof(int));
                this.ccMonthNameColumn = this.Columns.Add("ccMonthName", typeof(string));
                this.PatsDueWithApptColumn = this.Columns.Add("PatsDueWithAppt", typeof(decimal));
            }

            /// <summary>
            /// These property names keep the column's lower-case prefix, as ccKeyColumn does,
            /// unlike the properties of the other tables.
            /// </summary>
            internal DataColumn ccKeyColumn { get; private set; }
            internal DataColumn ccMonthNameColumn { get; private set; }
            internal DataColumn PatsDueWithApptColumn { get; private set; }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ContCareRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(ContCareRow);
            }
        }
        #endregion Class ContCareDataTable

        #region Class SchedManagementDataTable
        /// <summary>
        /// Table "SchedManagement" has smKey and smMonthName followed by three decimal measures,
        /// all of which allow DBNull.
        /// </summary>
        public class SchedManagementDataTable : DataTable {
            [DebuggerNonUserCode()]
            internal SchedManagementDataTable() : base("SchedManagement") {
                this.smKeyColumn = this.Columns.Add("smKey", typeof(int));
                this.smMonthNameColumn = this.Columns.Add("smMonthName", typeof(string));
                this.RevLostFromBrokeApptColumn = this.Columns.Add("RevLostFromBrokeAppt", typeof(decimal));
                this.DentValueOfUHoursColumn = this.Columns.Add("DentValueOfUHours", typeof(decimal));
                this.HygValueOfUHoursColumn = this.Columns.Add("HygValueOfUHours", typeof(decimal));
            }

            internal DataColumn smKeyColumn { get; private set; }
            internal DataColumn smMonthNameColumn { get; private set; }
            internal DataColumn RevLostFromBrokeApptColumn { get; private set; }
            internal DataColumn DentValueOfUHoursColumn { get; private set; }
            internal DataColumn HygValueOfUHoursColumn { get; private set; }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new SchedManagementRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(SchedManagementRow);
            }
        }
        #endregion Class SchedManagementDataTable

        #region Class ChartHeadersDataTable
        /// <summary>
        /// Table "ChartHeaders" has no key and five string columns, one for each chart group named
        /// in MainInfo. Nothing here limits it to one row.
        /// </summary>
        public class ChartHeadersDataTable : DataTable {
            [DebuggerNonUserCode()]
            internal ChartHeadersDataTable() : base("ChartHeaders") {
                this.ProductionColumn = this.Columns.Add("Production", typeof(string));
                this.CollectionsColumn = this.Columns.Add("Collections", typeof(string));
                this.NewPatAnalysisColumn = this.Columns.Add("NewPatAnalysis", typeof(string));
                this.ContinuingCareColumn = this.Columns.Add("ContinuingCare", typeof(string));
                this.SchedManagementColumn = this.Columns.Add("SchedManagement", typeof(string));
            }

            internal DataColumn ProductionColumn { get; private set; }
            internal DataColumn CollectionsColumn { get; private set; }
            internal DataColumn NewPatAnalysisColumn { get; private set; }
            internal DataColumn ContinuingCareColumn { get; private set; }
            internal DataColumn SchedManagementColumn { get; private set; }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ChartHeadersRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(ChartHeadersRow);
            }
        }
        #endregion Class ChartHeadersDataTable

        #region Class MainInfoDataTable
        /// <summary>
        /// Table "MainInfo" has six int columns and ReportDate. ReportDate is a string, not a
        /// DateTime, so no date parsing or culture conversion happens when it is stored or written.
        /// </summary>
        public class MainInfoDataTable : DataTable {
            [DebuggerNonUserCode()]
            internal MainInfoDataTable() : base("MainInfo") {
                // These int columns allow DBNull, so through the untyped indexer a column never
                // set reads as DBNull.Value, not 0.
                this.GraphsProductionColumn = this.Columns.Add("GraphsProduction", typeof(int));
                this.GraphsCollectionsColumn = this.Columns.Add("GraphsCollections", typeof(int));
                this.GraphsAnalysisColumn = this.Columns.Add("GraphsAnalysis", typeof(int));
                this.GraphsScheduleManColumn = this.Columns.Add("GraphsScheduleMan", typeof(int));
                this.GraphContCareColumn = this.Columns.Add("GraphContCare", typeof(int));
                this.RecommendationsColumn = this.Columns.Add("Recommendations", typeof(int));
                this.ReportDateColumn = this.Columns.Add("ReportDate", typeof(string));
            }

            internal DataColumn GraphsProductionColumn { get; private set; }
            internal DataColumn GraphsCollectionsColumn { get; private set; }
            internal DataColumn GraphsAnalysisColumn { get; private set; }
            internal DataColumn GraphsScheduleManColumn { get; private set; }
            internal DataColumn GraphContCareColumn { get; private set; }
            internal DataColumn RecommendationsColumn { get; private set; }
            internal DataColumn ReportDateColumn { get; private set; }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new MainInfoRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(MainInfoRow);
            }
        }
        #endregion Class MainInfoDataTable

        #region Class PracticeTotalsRow
        public partial class PracticeTotalsRow : DataRow {
            /// <summary>
            /// Cached once in the constructor, so every accessor reaches the typed table's column
            /// properties without casting Table again.
            /// </summary>
            private PracticeTotalsDataTable tablePracticeTotals;

            [DebuggerNonUserCode()]
            internal PracticeTotalsRow(DataRowBuilder rb) : base(rb) {
                // The cast holds because this internal constructor is reached through
                // PracticeTotalsDataTable.NewRowFromBuilder, whose builder ties the row to that
                // table.
                this.tablePracticeTotals = ((PracticeTotalsDataTable)(this.Table));
            }

            [DebuggerNonUserCode()]
            public int TotalsTypeKey {
                get {
                    // There is no try block because TotalsTypeKey is the one non-nullable column,
                    // and the getter unboxes straight to int. A DBNull there would surface as a
                    // plain InvalidCastException, not StrongTypingException.
                    return ((int)(this[this.tablePracticeTotals.TotalsTypeKeyColumn]));
                }
                set {
                    // The set goes through the DataRow indexer, so it raises the table's
                    // ColumnChanging and ColumnChanged events. For a row in the table, it is also
                    // checked against AllowDBNull.
                    this[this.tablePracticeTotals.TotalsTypeKeyColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            public string Name {
                get {
                    try {
                        // Casting DBNull.Value to string throws InvalidCastException, and the
                        // catch turns it into StrongTypingException. A caller that may meet an
                        // unset Name must check the column for DBNull before reading.
                        return ((string)(this[this.tablePracticeTotals.NameColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Name\' in table \'PracticeTotals\' is DBNull.", e);
                    }
                }
                set {
                    // The value is stored as given. An empty string counts as a value, not DBNull,
                    // and reads back without the exception.
                    this[this.tablePracticeTotals.NameColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            public string PrevActual {
                get {
                    try {
                        // The same DBNull rule as Name. The message names the column and table, so
                        // the failing field can be traced.
                        return ((string)(this[this.tablePracticeTotals.PrevActualColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'PrevActual\' in table \'PracticeTotals\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePracticeTotals.PrevActualColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            public string Actual {
                get {
                    try {
                        // Actual holds text, and nothing here checks that it parses as a number.
                        return ((string)(this[this.tablePracticeTotals.ActualColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Actual\' in table \'PracticeTotals\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePracticeTotals.ActualColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            public string BenchMark {
                get {
                    try {
                        // The property spelling matches the column name BenchMark, capital M
                        // included, unlike the Benchmark column of SectionData.
                        return ((string)(this[this.tablePracticeTotals.BenchMarkColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'BenchMark\' in table \'PracticeTotals\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePracticeTotals.BenchMarkColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            public string Variance {
                get {
                    try {
                        // Variance is stored as given; nothing here works it out from Actual and
                        // BenchMark.
                        return ((string)(this[this.tablePracticeTotals.VarianceColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Variance\' in table \'PracticeTotals\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePracticeTotals.VarianceColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            public string YTD_Actual {
                get {
                    try {
                        // The exception message repeats the column name as literal text, so
                        // renaming the column also means updating this string.
                        return ((string)(this[this.tablePracticeTotals.YTD_ActualColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'YTD_Actual\' in table \'PracticeTotals\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePracticeTotals.YTD_ActualColumn] = value;
                }
            }
        }
        #endregion Class PracticeTotalsRow
    }
}
