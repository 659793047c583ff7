namespace RptPracticeDiagnostic {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("KeyPerformanceDataSet")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class KeyPerformanceDataSet : System.Data.DataSet {
        
        public partial class AgedAccountsRow : global::System.Data.DataRow {
            

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ARpercentCurrent {
                get {
                    try {
                        return ((string)(this[this.tableAgedAccounts.ARpercentCurrentColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ARpercentCurrent\' in table \'AgedAccounts\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAgedAccounts.ARpercentCurrentColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ARpercent3160 {
                get {
                    try {
                        return ((string)(this[this.tableAgedAccounts.ARpercent3160Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ARpercent3160\' in table \'AgedAccounts\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAgedAccounts.ARpercent3160Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ARpercent6190 {
                get {
                    try {
                        return ((string)(this[this.tableAgedAccounts.ARpercent6190Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ARpercent6190\' in table \'AgedAccounts\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAgedAccounts.ARpercent6190Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ARpercentOver90 {
                get {
                    try {
                        return ((string)(this[this.tableAgedAccounts.ARpercentOver90Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ARpercentOver90\' in table \'AgedAccounts\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAgedAccounts.ARpercentOver90Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ARpercentBalance {
                get {
                    try {
                        return ((string)(this[this.tableAgedAccounts.ARpercentBalanceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ARpercentBalance\' in table \'AgedAccounts\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAgedAccounts.ARpercentBalanceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Pend_per_current {
                get {
                    try {
                        return ((string)(this[this.tableAgedAccounts.Pend_per_currentColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Pend_per_current\' in table \'AgedAccounts\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAgedAccounts.Pend_per_currentColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Pend_per_3160 {
                get {
                    try {
                        return ((string)(this[this.tableAgedAccounts.Pend_per_3160Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Pend_per_3160\' in table \'AgedAccounts\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAgedAccounts.Pend_per_3160Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Pend_per_6190 {
                get {
                    try {
                        return ((string)(this[this.tableAgedAccounts.Pend_per_6190Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Pend_per_6190\' in table \'AgedAccounts\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAgedAccounts.Pend_per_6190Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Pend_per_over90 {
                get {
                    try {
                        return ((string)(this[this.tableAgedAccounts.Pend_per_over90Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Pend_per_over90\' in table \'AgedAccounts\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAgedAccounts.Pend_per_over90Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Pend_per_balance {
                get {
                    try {
                        return ((string)(this[this.tableAgedAccounts.Pend_per_balanceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Pend_per_balance\' in table \'AgedAccounts\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAgedAccounts.Pend_per_balanceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAR_currentNull() {
                return this.IsNull(this.tableAgedAccounts.AR_currentColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAR_currentNull() {
                this[this.tableAgedAccounts.AR_currentColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAR_3160Null() {
                return this.IsNull(this.tableAgedAccounts.AR_3160Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAR_3160Null() {
                this[this.tableAgedAccounts.AR_3160Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAR_6190Null() {
                return this.IsNull(this.tableAgedAccounts.AR_6190Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAR_6190Null() {
                this[this.tableAgedAccounts.AR_6190Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAR_over90Null() {
                return this.IsNull(this.tableAgedAccounts.AR_over90Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAR_over90Null() {
                this[this.tableAgedAccounts.AR_over90Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAR_balanceNull() {
                return this.IsNull(this.tableAgedAccounts.AR_balanceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAR_balanceNull() {
                this[this.tableAgedAccounts.AR_balanceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPend_currentNull() {
                return this.IsNull(this.tableAgedAccounts.Pend_currentColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPend_currentNull() {
                this[this.tableAgedAccounts.Pend_currentColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPend_3160Null() {
                return this.IsNull(this.tableAgedAccounts.Pend_3160Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPend_3160Null() {
                this[this.tableAgedAccounts.Pend_3160Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPend_6190Null() {
                return this.IsNull(this.tableAgedAccounts.Pend_6190Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPend_6190Null() {
                this[this.tableAgedAccounts.Pend_6190Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPend_over90Null() {
                return this.IsNull(this.tableAgedAccounts.Pend_over90Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPend_over90Null() {
                this[this.tableAgedAccounts.Pend_over90Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPend_balanceNull() {
                return this.IsNull(this.tableAgedAccounts.Pend_balanceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPend_balanceNull() {
                this[this.tableAgedAccounts.Pend_balanceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsARpercentCurrentNull() {
                return this.IsNull(this.tableAgedAccounts.ARpercentCurrentColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetARpercentCurrentNull() {
                this[this.tableAgedAccounts.ARpercentCurrentColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsARpercent3160Null() {
                return this.IsNull(this.tableAgedAccounts.ARpercent3160Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetARpercent3160Null() {
                this[this.tableAgedAccounts.ARpercent3160Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsARpercent6190Null() {
                return this.IsNull(this.tableAgedAccounts.ARpercent6190Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetARpercent6190Null() {
                this[this.tableAgedAccounts.ARpercent6190Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsARpercentOver90Null() {
                return this.IsNull(this.tableAgedAccounts.ARpercentOver90Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetARpercentOver90Null() {
                this[this.tableAgedAccounts.ARpercentOver90Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsARpercentBalanceNull() {
                return this.IsNull(this.tableAgedAccounts.ARpercentBalanceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetARpercentBalanceNull() {
                this[this.tableAgedAccounts.ARpercentBalanceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPend_per_currentNull() {
                return this.IsNull(this.tableAgedAccounts.Pend_per_currentColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPend_per_currentNull() {
                this[this.tableAgedAccounts.Pend_per_currentColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPend_per_3160Null() {
                return this.IsNull(this.tableAgedAccounts.Pend_per_3160Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPend_per_3160Null() {
                this[this.tableAgedAccounts.Pend_per_3160Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPend_per_6190Null() {
                return this.IsNull(this.tableAgedAccounts.Pend_per_6190Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPend_per_6190Null() {
                this[this.tableAgedAccounts.Pend_per_6190Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPend_per_over90Null() {
                return this.IsNull(this.tableAgedAccounts.Pend_per_over90Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPend_per_over90Null() {
                this[this.tableAgedAccounts.Pend_per_over90Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPend_per_balanceNull() {
                return this.IsNull(this.tableAgedAccounts.Pend_per_balanceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPend_per_balanceNull() {
                this[this.tableAgedAccounts.Pend_per_balanceColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class CollectionsDataRow : global::System.Data.DataRow {
            private CollectionsDataDataTable tableCollectionsData;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CollectionsDataRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCollectionsData = ((CollectionsDataDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int C_Key {
                get {
                    try {
                        return ((int)(this[this.tableCollectionsData.C_KeyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'C_Key\' in table \'CollectionsData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCollectionsData.C_KeyColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CMonthName {
                get {
                    try {
                        return ((string)(this[this.tableCollectionsData.CMonthNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CMonthName\' in table \'CollectionsData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCollectionsData.CMonthNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ARtoProduction {
                get {
                    try {
                        return ((decimal)(this[this.tableCollectionsData.ARtoProductionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ARtoProduction\' in table \'CollectionsData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCollectionsData.ARtoProductionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ARover90Days {
                get {
                    try {
                        return ((decimal)(this[this.tableCollectionsData.ARover90DaysColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ARover90Days\' in table \'CollectionsData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCollectionsData.ARover90DaysColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsC_KeyNull() {
                return this.IsNull(this.tableCollectionsData.C_KeyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetC_KeyNull() {
                this[this.tableCollectionsData.C_KeyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCMonthNameNull() {
                return this.IsNull(this.tableCollectionsData.CMonthNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCMonthNameNull() {
                this[this.tableCollectionsData.CMonthNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsARtoProductionNull() {
                return this.IsNull(this.tableCollectionsData.ARtoProductionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetARtoProductionNull() {
                this[this.tableCollectionsData.ARtoProductionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsARover90DaysNull() {
                return this.IsNull(this.tableCollectionsData.ARover90DaysColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetARover90DaysNull() {
                this[this.tableCollectionsData.ARover90DaysColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DataPrevMtdYtdBRow : global::System.Data.DataRow {
            
            private DataPrevMtdYtdBDataTable tableDataPrevMtdYtdB;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DataPrevMtdYtdBRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDataPrevMtdYtdB = ((DataPrevMtdYtdBDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PMYB_Key {
                get {
                    try {
                        return ((int)(this[this.tableDataPrevMtdYtdB.PMYB_KeyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PMYB_Key\' in table \'DataPrevMtdYtdB\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataPrevMtdYtdB.PMYB_KeyColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal PracticeAveProd {
                get {
                    try {
                        return ((decimal)(this[this.tableDataPrevMtdYtdB.PracticeAveProdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PracticeAveProd\' in table \'DataPrevMtdYtdB\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataPrevMtdYtdB.PracticeAveProdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal DentistAveProd {
                get {
                    try {
                        return ((decimal)(this[this.tableDataPrevMtdYtdB.DentistAveProdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DentistAveProd\' in table \'DataPrevMtdYtdB\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataPrevMtdYtdB.DentistAveProdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal HygienistAveProd {
                get {
                    try {
                        return ((decimal)(this[this.tableDataPrevMtdYtdB.HygienistAveProdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HygienistAveProd\' in table \'DataPrevMtdYtdB\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataPrevMtdYtdB.HygienistAveProdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal TxCaseAccept {
                get {
                    try {
                        return ((decimal)(this[this.tableDataPrevMtdYtdB.TxCaseAcceptColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TxCaseAccept\' in table \'DataPrevMtdYtdB\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataPrevMtdYtdB.TxCaseAcceptColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MonthName {
                get {
                    try {
                        return ((string)(this[this.tableDataPrevMtdYtdB.MonthNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MonthName\' in table \'DataPrevMtdYtdB\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataPrevMtdYtdB.MonthNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal NewPatCaseAccept {
                get {
                    try {
                        return ((decimal)(this[this.tableDataPrevMtdYtdB.NewPatCaseAcceptColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'NewPatCaseAccept\' in table \'DataPrevMtdYtdB\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataPrevMtdYtdB.NewPatCaseAcceptColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal AdjustedCollections {
                get {
                    try {
                        return ((decimal)(this[this.tableDataPrevMtdYtdB.AdjustedCollectionsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AdjustedCollections\' in table \'DataPrevMtdYtdB\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataPrevMtdYtdB.AdjustedCollectionsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal OTCCollections {
                get {
                    try {
                        return ((decimal)(this[this.tableDataPrevMtdYtdB.OTCCollectionsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'OTCCollections\' in table \'DataPrevMtdYtdB\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataPrevMtdYtdB.OTCCollectionsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal PatientPotential {
                get {
                    try {
                        return ((decimal)(this[this.tableDataPrevMtdYtdB.PatientPotentialColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PatientPotential\' in table \'DataPrevMtdYtdB\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataPrevMtdYtdB.PatientPotentialColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal RefByPatient {
                get {
                    try {
                        return ((decimal)(this[this.tableDataPrevMtdYtdB.RefByPatientColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RefByPatient\' in table \'DataPrevMtdYtdB\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataPrevMtdYtdB.RefByPatientColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal RefByDoctor {
                get {
                    try {
                        return ((decimal)(this[this.tableDataPrevMtdYtdB.RefByDoctorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RefByDoctor\' in table \'DataPrevMtdYtdB\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataPrevMtdYtdB.RefByDoctorColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal RefByMarketing {
                get {
                    try {
                        return ((decimal)(this[this.tableDataPrevMtdYtdB.RefByMarketingColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RefByMarketing\' in table \'DataPrevMtdYtdB\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataPrevMtdYtdB.RefByMarketingColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPMYB_KeyNull() {
                return this.IsNull(this.tableDataPrevMtdYtdB.PMYB_KeyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPMYB_KeyNull() {
                this[this.tableDataPrevMtdYtdB.PMYB_KeyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPracticeAveProdNull() {
                return this.IsNull(this.tableDataPrevMtdYtdB.PracticeAveProdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPracticeAveProdNull() {
                this[this.tableDataPrevMtdYtdB.PracticeAveProdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDentistAveProdNull() {
                return this.IsNull(this.tableDataPrevMtdYtdB.DentistAveProdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDentistAveProdNull() {
                this[this.tableDataPrevMtdYtdB.DentistAveProdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHygienistAveProdNull() {
                return this.IsNull(this.tableDataPrevMtdYtdB.HygienistAveProdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHygienistAveProdNull() {
                this[this.tableDataPrevMtdYtdB.HygienistAveProdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTxCaseAcceptNull() {
                return this.IsNull(this.tableDataPrevMtdYtdB.TxCaseAcceptColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTxCaseAcceptNull() {
                this[this.tableDataPrevMtdYtdB.TxCaseAcceptColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMonthNameNull() {
                return this.IsNull(this.tableDataPrevMtdYtdB.MonthNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMonthNameNull() {
                this[this.tableDataPrevMtdYtdB.MonthNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNewPatCaseAcceptNull() {
                return this.IsNull(this.tableDataPrevMtdYtdB.NewPatCaseAcceptColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNewPatCaseAcceptNull() {
                this[this.tableDataPrevMtdYtdB.NewPatCaseAcceptColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAdjustedCollectionsNull() {
                return this.IsNull(this.tableDataPrevMtdYtdB.AdjustedCollectionsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAdjustedCollectionsNull() {
                this[this.tableDataPrevMtdYtdB.AdjustedCollectionsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOTCCollectionsNull() {
                return this.IsNull(this.tableDataPrevMtdYtdB.OTCCollectionsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOTCCollectionsNull() {
                this[this.tableDataPrevMtdYtdB.OTCCollectionsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPatientPotentialNull() {
                return this.IsNull(this.tableDataPrevMtdYtdB.PatientPotentialColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPatientPotentialNull() {
                this[this.tableDataPrevMtdYtdB.PatientPotentialColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRefByPatientNull() {
                return this.IsNull(this.tableDataPrevMtdYtdB.RefByPatientColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRefByPatientNull() {
                this[this.tableDataPrevMtdYtdB.RefByPatientColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRefByDoctorNull() {
                return this.IsNull(this.tableDataPrevMtdYtdB.RefByDoctorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRefByDoctorNull() {
                this[this.tableDataPrevMtdYtdB.RefByDoctorColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRefByMarketingNull() {
                return this.IsNull(this.tableDataPrevMtdYtdB.RefByMarketingColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRefByMarketingNull() {
                this[this.tableDataPrevMtdYtdB.RefByMarketingColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ContCareRow : global::System.Data.DataRow {
            
            private ContCareDataTable tableContCare;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ContCareRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableContCare = ((ContCareDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ccKey {
                get {
                    try {
                        return ((int)(this[this.tableContCare.ccKeyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ccKey\' in table \'ContCare\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableContCare.ccKeyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ccMonthName {
                get {
                    try {
                        return ((string)(this[this.tableContCare.ccMonthNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ccMonthName\' in table \'ContCare\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableContCare.ccMonthNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal PatsDueWithAppt {
                get {
                    try {
                        return ((decimal)(this[this.tableContCare.PatsDueWithApptColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PatsDueWithAppt\' in table \'ContCare\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableContCare.PatsDueWithApptColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsccKeyNull() {
                return this.IsNull(this.tableContCare.ccKeyColumn);
            }
        }
    }
}

#pragma warning restore 1591
