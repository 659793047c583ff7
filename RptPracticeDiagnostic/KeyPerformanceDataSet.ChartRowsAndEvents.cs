using System;
using System.Data;
using System.Diagnostics;
using System.Xml.Serialization;

namespace RptPracticeDiagnostic {
    /// <summary>
    /// Represents a strongly typed in-memory cache of data.
    /// </summary>
    public partial class KeyPerformanceDataSet : DataSet {
        public delegate void AgedAccountsRowChangeEventHandler(object sender, AgedAccountsRowChangeEvent e);

        public delegate void ChartHeadersRowChangeEventHandler(object sender, ChartHeadersRowChangeEvent e);

        public delegate void CollectionsDataRowChangeEventHandler(object sender, CollectionsDataRowChangeEvent e);

        public delegate void ContCareRowChangeEventHandler(object sender, ContCareRowChangeEvent e);

        public delegate void DataPrevMtdYtdBRowChangeEventHandler(object sender, DataPrevMtdYtdBRowChangeEvent e);

        public delegate void MainInfoRowChangeEventHandler(object sender, MainInfoRowChangeEvent e);

        public delegate void PracticeTotalsRowChangeEventHandler(object sender, PracticeTotalsRowChangeEvent e);

        public delegate void SchedManagementRowChangeEventHandler(object sender, SchedManagementRowChangeEvent e);

        public delegate void SectionDataRowChangeEventHandler(object sender, SectionDataRowChangeEvent e);

        public delegate void TotalsTypeRowChangeEventHandler(object sender, TotalsTypeRowChangeEvent e);

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ContCareRow : DataRow {

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetccKeyNull() {
                this[this.tableContCare.ccKeyColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsccMonthNameNull() {
                return this.IsNull(this.tableContCare.ccMonthNameColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetccMonthNameNull() {
                this[this.tableContCare.ccMonthNameColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPatsDueWithApptNull() {
                return this.IsNull(this.tableContCare.PatsDueWithApptColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPatsDueWithApptNull() {
                this[this.tableContCare.PatsDueWithApptColumn] = System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class SchedManagementRow : DataRow {
            
            private SchedManagementDataTable tableSchedManagement;

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SchedManagementRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tableSchedManagement = ((SchedManagementDataTable)(this.Table));
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int smKey {
                get {
                    try {
                        return ((int)(this[this.tableSchedManagement.smKeyColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'smKey\' in table \'SchedManagement\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSchedManagement.smKeyColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string smMonthName {
                get {
                    try {
                        return ((string)(this[this.tableSchedManagement.smMonthNameColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'smMonthName\' in table \'SchedManagement\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSchedManagement.smMonthNameColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal RevLostFromBrokeAppt {
                get {
                    try {
                        return ((decimal)(this[this.tableSchedManagement.RevLostFromBrokeApptColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'RevLostFromBrokeAppt\' in table \'SchedManagement\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSchedManagement.RevLostFromBrokeApptColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal DentValueOfUHours {
                get {
                    try {
                        return ((decimal)(this[this.tableSchedManagement.DentValueOfUHoursColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'DentValueOfUHours\' in table \'SchedManagement\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSchedManagement.DentValueOfUHoursColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal HygValueOfUHours {
                get {
                    try {
                        return ((decimal)(this[this.tableSchedManagement.HygValueOfUHoursColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'HygValueOfUHours\' in table \'SchedManagement\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSchedManagement.HygValueOfUHoursColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IssmKeyNull() {
                return this.IsNull(this.tableSchedManagement.smKeyColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetsmKeyNull() {
                this[this.tableSchedManagement.smKeyColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IssmMonthNameNull() {
                return this.IsNull(this.tableSchedManagement.smMonthNameColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetsmMonthNameNull() {
                this[this.tableSchedManagement.smMonthNameColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRevLostFromBrokeApptNull() {
                return this.IsNull(this.tableSchedManagement.RevLostFromBrokeApptColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRevLostFromBrokeApptNull() {
                this[this.tableSchedManagement.RevLostFromBrokeApptColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDentValueOfUHoursNull() {
                return this.IsNull(this.tableSchedManagement.DentValueOfUHoursColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDentValueOfUHoursNull() {
                this[this.tableSchedManagement.DentValueOfUHoursColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHygValueOfUHoursNull() {
                return this.IsNull(this.tableSchedManagement.HygValueOfUHoursColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHygValueOfUHoursNull() {
                this[this.tableSchedManagement.HygValueOfUHoursColumn] = System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ChartHeadersRow : DataRow {
            
            private ChartHeadersDataTable tableChartHeaders;

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ChartHeadersRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tableChartHeaders = ((ChartHeadersDataTable)(this.Table));
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Production {
                get {
                    try {
                        return ((string)(this[this.tableChartHeaders.ProductionColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Production\' in table \'ChartHeaders\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableChartHeaders.ProductionColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Collections {
                get {
                    try {
                        return ((string)(this[this.tableChartHeaders.CollectionsColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Collections\' in table \'ChartHeaders\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableChartHeaders.CollectionsColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string NewPatAnalysis {
                get {
                    try {
                        return ((string)(this[this.tableChartHeaders.NewPatAnalysisColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'NewPatAnalysis\' in table \'ChartHeaders\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableChartHeaders.NewPatAnalysisColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ContinuingCare {
                get {
                    try {
                        return ((string)(this[this.tableChartHeaders.ContinuingCareColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ContinuingCare\' in table \'ChartHeaders\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableChartHeaders.ContinuingCareColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SchedManagement {
                get {
                    try {
                        return ((string)(this[this.tableChartHeaders.SchedManagementColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'SchedManagement\' in table \'ChartHeaders\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableChartHeaders.SchedManagementColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsProductionNull() {
                return this.IsNull(this.tableChartHeaders.ProductionColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetProductionNull() {
                this[this.tableChartHeaders.ProductionColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCollectionsNull() {
                return this.IsNull(this.tableChartHeaders.CollectionsColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCollectionsNull() {
                this[this.tableChartHeaders.CollectionsColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNewPatAnalysisNull() {
                return this.IsNull(this.tableChartHeaders.NewPatAnalysisColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNewPatAnalysisNull() {
                this[this.tableChartHeaders.NewPatAnalysisColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsContinuingCareNull() {
                return this.IsNull(this.tableChartHeaders.ContinuingCareColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetContinuingCareNull() {
                this[this.tableChartHeaders.ContinuingCareColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSchedManagementNull() {
                return this.IsNull(this.tableChartHeaders.SchedManagementColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSchedManagementNull() {
                this[this.tableChartHeaders.SchedManagementColumn] = System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class MainInfoRow : DataRow {
            
            private MainInfoDataTable tableMainInfo;

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal MainInfoRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tableMainInfo = ((MainInfoDataTable)(this.Table));
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int GraphsProduction {
                get {
                    try {
                        return ((int)(this[this.tableMainInfo.GraphsProductionColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'GraphsProduction\' in table \'MainInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMainInfo.GraphsProductionColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int GraphsCollections {
                get {
                    try {
                        return ((int)(this[this.tableMainInfo.GraphsCollectionsColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'GraphsCollections\' in table \'MainInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMainInfo.GraphsCollectionsColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int GraphsAnalysis {
                get {
                    try {
                        return ((int)(this[this.tableMainInfo.GraphsAnalysisColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'GraphsAnalysis\' in table \'MainInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMainInfo.GraphsAnalysisColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int GraphsScheduleMan {
                get {
                    try {
                        return ((int)(this[this.tableMainInfo.GraphsScheduleManColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'GraphsScheduleMan\' in table \'MainInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMainInfo.GraphsScheduleManColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int GraphContCare {
                get {
                    try {
                        return ((int)(this[this.tableMainInfo.GraphContCareColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'GraphContCare\' in table \'MainInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMainInfo.GraphContCareColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Recommendations {
                get {
                    try {
                        return ((int)(this[this.tableMainInfo.RecommendationsColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Recommendations\' in table \'MainInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMainInfo.RecommendationsColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ReportDate {
                get {
                    try {
                        return ((string)(this[this.tableMainInfo.ReportDateColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ReportDate\' in table \'MainInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMainInfo.ReportDateColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsGraphsProductionNull() {
                return this.IsNull(this.tableMainInfo.GraphsProductionColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetGraphsProductionNull() {
                this[this.tableMainInfo.GraphsProductionColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsGraphsCollectionsNull() {
                return this.IsNull(this.tableMainInfo.GraphsCollectionsColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetGraphsCollectionsNull() {
                this[this.tableMainInfo.GraphsCollectionsColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsGraphsAnalysisNull() {
                return this.IsNull(this.tableMainInfo.GraphsAnalysisColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetGraphsAnalysisNull() {
                this[this.tableMainInfo.GraphsAnalysisColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsGraphsScheduleManNull() {
                return this.IsNull(this.tableMainInfo.GraphsScheduleManColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetGraphsScheduleManNull() {
                this[this.tableMainInfo.GraphsScheduleManColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsGraphContCareNull() {
                return this.IsNull(this.tableMainInfo.GraphContCareColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetGraphContCareNull() {
                this[this.tableMainInfo.GraphContCareColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRecommendationsNull() {
                return this.IsNull(this.tableMainInfo.RecommendationsColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRecommendationsNull() {
                this[this.tableMainInfo.RecommendationsColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReportDateNull() {
                return this.IsNull(this.tableMainInfo.ReportDateColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReportDateNull() {
                this[this.tableMainInfo.ReportDateColumn] = System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class PracticeTotalsRowChangeEvent : EventArgs {
            
            private PracticeTotalsRow eventRow;

            private DataRowAction eventAction;

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PracticeTotalsRowChangeEvent(PracticeTotalsRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PracticeTotalsRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class TotalsTypeRowChangeEvent : EventArgs {
            
            private TotalsTypeRow eventRow;

            private DataRowAction eventAction;

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TotalsTypeRowChangeEvent(TotalsTypeRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TotalsTypeRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class SectionDataRowChangeEvent : EventArgs {
            
            private SectionDataRow eventRow;

            private DataRowAction eventAction;

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SectionDataRowChangeEvent(SectionDataRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SectionDataRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class AgedAccountsRowChangeEvent : EventArgs {
            
            private AgedAccountsRow eventRow;

            private DataRowAction eventAction;

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AgedAccountsRowChangeEvent(AgedAccountsRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AgedAccountsRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class CollectionsDataRowChangeEvent : EventArgs {
            
            private CollectionsDataRow eventRow;

            private DataRowAction eventAction;

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CollectionsDataRowChangeEvent(CollectionsDataRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CollectionsDataRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DataPrevMtdYtdBRowChangeEvent : EventArgs {
            
            private DataPrevMtdYtdBRow eventRow;

            private DataRowAction eventAction;

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataPrevMtdYtdBRowChangeEvent(DataPrevMtdYtdBRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataPrevMtdYtdBRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ContCareRowChangeEvent : EventArgs {
            
            private ContCareRow eventRow;

            private DataRowAction eventAction;

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ContCareRowChangeEvent(ContCareRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ContCareRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class SchedManagementRowChangeEvent : EventArgs {
            
            private SchedManagementRow eventRow;

            private DataRowAction eventAction;

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SchedManagementRowChangeEvent(SchedManagementRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SchedManagementRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ChartHeadersRowChangeEvent : EventArgs {
            
            private ChartHeadersRow eventRow;

            private DataRowAction eventAction;

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ChartHeadersRowChangeEvent(ChartHeadersRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ChartHeadersRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class MainInfoRowChangeEvent : EventArgs {
            
            private MainInfoRow eventRow;

            private DataRowAction eventAction;

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MainInfoRowChangeEvent(MainInfoRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MainInfoRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
    }
}
