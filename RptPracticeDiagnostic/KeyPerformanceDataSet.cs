namespace RptPracticeDiagnostic {
    #region Using Directives

    using System;
    using System.Data;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;

    #endregion Using Directives

    /// <summary>
    /// Represents a strongly typed in-memory cache of data.
    /// </summary>
    #region Class KeyPerformanceDataSet
    public partial class KeyPerformanceDataSet : DataSet {
        /// <summary>
        /// Represents strongly named DataRow class.
        /// </summary>
        #region Class PracticeTotalsRow
        public partial class PracticeTotalsRow : DataRow {

            #region YTD_BenchMark
            [DebuggerNonUserCode()]
            public string YTD_BenchMark {
                get {
                    try {
                        return ((string)(this[this.tablePracticeTotals.YTD_BenchMarkColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'YTD_BenchMark\' in table \'PracticeTotals\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePracticeTotals.YTD_BenchMarkColumn] = value;
                }
            }
            #endregion YTD_BenchMark

            #region YTD_Variance
            [DebuggerNonUserCode()]
            public string YTD_Variance {
                get {
                    try {
                        return ((string)(this[this.tablePracticeTotals.YTD_VarianceColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'YTD_Variance\' in table \'PracticeTotals\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePracticeTotals.YTD_VarianceColumn] = value;
                }
            }
            #endregion YTD_Variance

            #region PrevActualPercent
            [DebuggerNonUserCode()]
            public string PrevActualPercent {
                get {
                    try {
                        return ((string)(this[this.tablePracticeTotals.PrevActualPercentColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'PrevActualPercent\' in table \'PracticeTotals\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePracticeTotals.PrevActualPercentColumn] = value;
                }
            }
            #endregion PrevActualPercent

            #region ActualPercent
            [DebuggerNonUserCode()]
            public string ActualPercent {
                get {
                    try {
                        return ((string)(this[this.tablePracticeTotals.ActualPercentColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ActualPercent\' in table \'PracticeTotals\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePracticeTotals.ActualPercentColumn] = value;
                }
            }
            #endregion ActualPercent

            #region YTD_ActualPercent
            [DebuggerNonUserCode()]
            public string YTD_ActualPercent {
                get {
                    try {
                        return ((string)(this[this.tablePracticeTotals.YTD_ActualPercentColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'YTD_ActualPercent\' in table \'PracticeTotals\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePracticeTotals.YTD_ActualPercentColumn] = value;
                }
            }
            #endregion YTD_ActualPercent

            #region FlagIcon
            [DebuggerNonUserCode()]
            public byte[] FlagIcon {
                get {
                    try {
                        return ((byte[])(this[this.tablePracticeTotals.FlagIconColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'FlagIcon\' in table \'PracticeTotals\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePracticeTotals.FlagIconColumn] = value;
                }
            }
            #endregion FlagIcon

            #region TotalID
            [DebuggerNonUserCode()]
            public int TotalID {
                get {
                    try {
                        return ((int)(this[this.tablePracticeTotals.TotalIDColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'TotalID\' in table \'PracticeTotals\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePracticeTotals.TotalIDColumn] = value;
                }
            }
            #endregion TotalID

            #region YTD_FlagIcon
            [DebuggerNonUserCode()]
            public byte[] YTD_FlagIcon {
                get {
                    try {
                        return ((byte[])(this[this.tablePracticeTotals.YTD_FlagIconColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'YTD_FlagIcon\' in table \'PracticeTotals\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePracticeTotals.YTD_FlagIconColumn] = value;
                }
            }
            #endregion YTD_FlagIcon

            #region RowType
            [DebuggerNonUserCode()]
            public int RowType {
                get {
                    try {
                        return ((int)(this[this.tablePracticeTotals.RowTypeColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'RowType\' in table \'PracticeTotals\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePracticeTotals.RowTypeColumn] = value;
                }
            }
            #endregion RowType

            #region MTD_Next
            [DebuggerNonUserCode()]
            public string MTD_Next {
                get {
                    try {
                        return ((string)(this[this.tablePracticeTotals.MTD_NextColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'MTD_Next\' in table \'PracticeTotals\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePracticeTotals.MTD_NextColumn] = value;
                }
            }
            #endregion MTD_Next

            #region MTD_Percent
            [DebuggerNonUserCode()]
            public string MTD_Percent {
                get {
                    try {
                        return ((string)(this[this.tablePracticeTotals.MTD_PercentColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'MTD_Percent\' in table \'PracticeTotals\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePracticeTotals.MTD_PercentColumn] = value;
                }
            }
            #endregion MTD_Percent

            #region IsNameNull
            [DebuggerNonUserCode()]
            public bool IsNameNull() {
                return this.IsNull(this.tablePracticeTotals.NameColumn);
            }
            #endregion IsNameNull

            #region SetNameNull
            [DebuggerNonUserCode()]
            public void SetNameNull() {
                this[this.tablePracticeTotals.NameColumn] = System.Convert.DBNull;
            }
            #endregion SetNameNull

            #region IsPrevActualNull
            [DebuggerNonUserCode()]
            public bool IsPrevActualNull() {
                return this.IsNull(this.tablePracticeTotals.PrevActualColumn);
            }
            #endregion IsPrevActualNull

            #region SetPrevActualNull
            [DebuggerNonUserCode()]
            public void SetPrevActualNull() {
                this[this.tablePracticeTotals.PrevActualColumn] = System.Convert.DBNull;
            }
            #endregion SetPrevActualNull

            #region IsActualNull
            [DebuggerNonUserCode()]
            public bool IsActualNull() {
                return this.IsNull(this.tablePracticeTotals.ActualColumn);
            }
            #endregion IsActualNull

            #region SetActualNull
            [DebuggerNonUserCode()]
            public void SetActualNull() {
                this[this.tablePracticeTotals.ActualColumn] = System.Convert.DBNull;
            }
            #endregion SetActualNull

            #region IsBenchMarkNull
            [DebuggerNonUserCode()]
            public bool IsBenchMarkNull() {
                return this.IsNull(this.tablePracticeTotals.BenchMarkColumn);
            }
            #endregion IsBenchMarkNull

            #region SetBenchMarkNull
            [DebuggerNonUserCode()]
            public void SetBenchMarkNull() {
                this[this.tablePracticeTotals.BenchMarkColumn] = System.Convert.DBNull;
            }
            #endregion SetBenchMarkNull

            #region IsVarianceNull
            [DebuggerNonUserCode()]
            public bool IsVarianceNull() {
                return this.IsNull(this.tablePracticeTotals.VarianceColumn);
            }
            #endregion IsVarianceNull

            #region SetVarianceNull
            [DebuggerNonUserCode()]
            public void SetVarianceNull() {
                this[this.tablePracticeTotals.VarianceColumn] = System.Convert.DBNull;
            }
            #endregion SetVarianceNull

            #region IsYTD_ActualNull
            [DebuggerNonUserCode()]
            public bool IsYTD_ActualNull() {
                return this.IsNull(this.tablePracticeTotals.YTD_ActualColumn);
            }
            #endregion IsYTD_ActualNull

            #region SetYTD_ActualNull
            [DebuggerNonUserCode()]
            public void SetYTD_ActualNull() {
                this[this.tablePracticeTotals.YTD_ActualColumn] = System.Convert.DBNull;
            }
            #endregion SetYTD_ActualNull

            #region IsYTD_BenchMarkNull
            [DebuggerNonUserCode()]
            public bool IsYTD_BenchMarkNull() {
                return this.IsNull(this.tablePracticeTotals.YTD_BenchMarkColumn);
            }
            #endregion IsYTD_BenchMarkNull

            #region SetYTD_BenchMarkNull
            [DebuggerNonUserCode()]
            public void SetYTD_BenchMarkNull() {
                this[this.tablePracticeTotals.YTD_BenchMarkColumn] = System.Convert.DBNull;
            }
            #endregion SetYTD_BenchMarkNull

            #region IsYTD_VarianceNull
            [DebuggerNonUserCode()]
            public bool IsYTD_VarianceNull() {
                return this.IsNull(this.tablePracticeTotals.YTD_VarianceColumn);
            }
            #endregion IsYTD_VarianceNull

            #region SetYTD_VarianceNull
            [DebuggerNonUserCode()]
            public void SetYTD_VarianceNull() {
                this[this.tablePracticeTotals.YTD_VarianceColumn] = System.Convert.DBNull;
            }
            #endregion SetYTD_VarianceNull

            #region IsPrevActualPercentNull
            [DebuggerNonUserCode()]
            public bool IsPrevActualPercentNull() {
                return this.IsNull(this.tablePracticeTotals.PrevActualPercentColumn);
            }
            #endregion IsPrevActualPercentNull

            #region SetPrevActualPercentNull
            [DebuggerNonUserCode()]
            public void SetPrevActualPercentNull() {
                this[this.tablePracticeTotals.PrevActualPercentColumn] = System.Convert.DBNull;
            }
            #endregion SetPrevActualPercentNull

            #region IsActualPercentNull
            [DebuggerNonUserCode()]
            public bool IsActualPercentNull() {
                return this.IsNull(this.tablePracticeTotals.ActualPercentColumn);
            }
            #endregion IsActualPercentNull

            #region SetActualPercentNull
            [DebuggerNonUserCode()]
            public void SetActualPercentNull() {
                this[this.tablePracticeTotals.ActualPercentColumn] = System.Convert.DBNull;
            }
            #endregion SetActualPercentNull

            #region IsYTD_ActualPercentNull
            [DebuggerNonUserCode()]
            public bool IsYTD_ActualPercentNull() {
                return this.IsNull(this.tablePracticeTotals.YTD_ActualPercentColumn);
            }
            #endregion IsYTD_ActualPercentNull

            #region SetYTD_ActualPercentNull
            [DebuggerNonUserCode()]
            public void SetYTD_ActualPercentNull() {
                this[this.tablePracticeTotals.YTD_ActualPercentColumn] = System.Convert.DBNull;
            }
            #endregion SetYTD_ActualPercentNull

            #region IsFlagIconNull
            [DebuggerNonUserCode()]
            public bool IsFlagIconNull() {
                return this.IsNull(this.tablePracticeTotals.FlagIconColumn);
            }
            #endregion IsFlagIconNull

            #region SetFlagIconNull
            [DebuggerNonUserCode()]
            public void SetFlagIconNull() {
                this[this.tablePracticeTotals.FlagIconColumn] = System.Convert.DBNull;
            }
            #endregion SetFlagIconNull

            #region IsTotalIDNull
            [DebuggerNonUserCode()]
            public bool IsTotalIDNull() {
                return this.IsNull(this.tablePracticeTotals.TotalIDColumn);
            }
            #endregion IsTotalIDNull

            #region SetTotalIDNull
            [DebuggerNonUserCode()]
            public void SetTotalIDNull() {
                this[this.tablePracticeTotals.TotalIDColumn] = System.Convert.DBNull;
            }
            #endregion SetTotalIDNull

            #region IsYTD_FlagIconNull
            [DebuggerNonUserCode()]
            public bool IsYTD_FlagIconNull() {
                return this.IsNull(this.tablePracticeTotals.YTD_FlagIconColumn);
            }
            #endregion IsYTD_FlagIconNull

            #region SetYTD_FlagIconNull
            [DebuggerNonUserCode()]
            public void SetYTD_FlagIconNull() {
                this[this.tablePracticeTotals.YTD_FlagIconColumn] = System.Convert.DBNull;
            }
            #endregion SetYTD_FlagIconNull

            #region IsRowTypeNull
            [DebuggerNonUserCode()]
            public bool IsRowTypeNull() {
                return this.IsNull(this.tablePracticeTotals.RowTypeColumn);
            }
            #endregion IsRowTypeNull

            #region SetRowTypeNull
            [DebuggerNonUserCode()]
            public void SetRowTypeNull() {
                this[this.tablePracticeTotals.RowTypeColumn] = System.Convert.DBNull;
            }
            #endregion SetRowTypeNull

            #region IsMTD_NextNull
            [DebuggerNonUserCode()]
            public bool IsMTD_NextNull() {
                return this.IsNull(this.tablePracticeTotals.MTD_NextColumn);
            }
            #endregion IsMTD_NextNull

            #region SetMTD_NextNull
            [DebuggerNonUserCode()]
            public void SetMTD_NextNull() {
                this[this.tablePracticeTotals.MTD_NextColumn] = System.Convert.DBNull;
            }
            #endregion SetMTD_NextNull

            #region IsMTD_PercentNull
            [DebuggerNonUserCode()]
            public bool IsMTD_PercentNull() {
                return this.IsNull(this.tablePracticeTotals.MTD_PercentColumn);
            }
            #endregion IsMTD_PercentNull

            #region SetMTD_PercentNull
            [DebuggerNonUserCode()]
            public void SetMTD_PercentNull() {
                this[this.tablePracticeTotals.MTD_PercentColumn] = System.Convert.DBNull;
            }
            #endregion SetMTD_PercentNull
        }
        #endregion Class PracticeTotalsRow

        /// <summary>
        /// Represents strongly named DataRow class.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        #region Class TotalsTypeRow
        public class TotalsTypeRow : DataRow {
            private TotalsTypeDataTable tableTotalsType;

            #region Constructor
            [DebuggerNonUserCode()]
            internal TotalsTypeRow(DataRowBuilder rb) : base(rb) {
                this.tableTotalsType = ((TotalsTypeDataTable)(this.Table));
            }
            #endregion Constructor

            #region TotalsTypeKey
            [DebuggerNonUserCode()]
            public int TotalsTypeKey {
                get {
                    return ((int)(this[this.tableTotalsType.TotalsTypeKeyColumn]));
                }
                set {
                    this[this.tableTotalsType.TotalsTypeKeyColumn] = value;
                }
            }
            #endregion TotalsTypeKey

            #region TotalsName
            [DebuggerNonUserCode()]
            public string TotalsName {
                get {
                    try {
                        return ((string)(this[this.tableTotalsType.TotalsNameColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'TotalsName\' in table \'TotalsType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTotalsType.TotalsNameColumn] = value;
                }
            }
            #endregion TotalsName

            #region SectionKey
            [DebuggerNonUserCode()]
            public int SectionKey {
                get {
                    try {
                        return ((int)(this[this.tableTotalsType.SectionKeyColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'SectionKey\' in table \'TotalsType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTotalsType.SectionKeyColumn] = value;
                }
            }
            #endregion SectionKey

            #region IsTotalsNameNull
            [DebuggerNonUserCode()]
            public bool IsTotalsNameNull() {
                return this.IsNull(this.tableTotalsType.TotalsNameColumn);
            }
            #endregion IsTotalsNameNull

            #region SetTotalsNameNull
            [DebuggerNonUserCode()]
            public void SetTotalsNameNull() {
                this[this.tableTotalsType.TotalsNameColumn] = System.Convert.DBNull;
            }
            #endregion SetTotalsNameNull

            #region IsSectionKeyNull
            [DebuggerNonUserCode()]
            public bool IsSectionKeyNull() {
                return this.IsNull(this.tableTotalsType.SectionKeyColumn);
            }
            #endregion IsSectionKeyNull

            #region SetSectionKeyNull
            [DebuggerNonUserCode()]
            public void SetSectionKeyNull() {
                this[this.tableTotalsType.SectionKeyColumn] = System.Convert.DBNull;
            }
            #endregion SetSectionKeyNull
        }
        #endregion Class TotalsTypeRow

        /// <summary>
        /// Represents strongly named DataRow class.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        #region Class SectionDataRow
        public class SectionDataRow : DataRow {
            private SectionDataDataTable tableSectionData;

            #region Constructor
            [DebuggerNonUserCode()]
            internal SectionDataRow(DataRowBuilder rb) : base(rb) {
                this.tableSectionData = ((SectionDataDataTable)(this.Table));
            }
            #endregion Constructor

            #region SectionKey
            [DebuggerNonUserCode()]
            public int SectionKey {
                get {
                    try {
                        return ((int)(this[this.tableSectionData.SectionKeyColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'SectionKey\' in table \'SectionData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSectionData.SectionKeyColumn] = value;
                }
            }
            #endregion SectionKey

            #region SectionName
            [DebuggerNonUserCode()]
            public string SectionName {
                get {
                    try {
                        return ((string)(this[this.tableSectionData.SectionNameColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'SectionName\' in table \'SectionData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSectionData.SectionNameColumn] = value;
                }
            }
            #endregion SectionName

            #region ActivePatBase
            [DebuggerNonUserCode()]
            public string ActivePatBase {
                get {
                    try {
                        return ((string)(this[this.tableSectionData.ActivePatBaseColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ActivePatBase\' in table \'SectionData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSectionData.ActivePatBaseColumn] = value;
                }
            }
            #endregion ActivePatBase

            #region MTDstring
            [DebuggerNonUserCode()]
            public string MTDstring {
                get {
                    try {
                        return ((string)(this[this.tableSectionData.MTDstringColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'MTDstring\' in table \'SectionData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSectionData.MTDstringColumn] = value;
                }
            }
            #endregion MTDstring

            #region YTDstring
            [DebuggerNonUserCode()]
            public string YTDstring {
                get {
                    try {
                        return ((string)(this[this.tableSectionData.YTDstringColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'YTDstring\' in table \'SectionData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSectionData.YTDstringColumn] = value;
                }
            }
            #endregion YTDstring

            #region SectionType
            [DebuggerNonUserCode()]
            public int SectionType {
                get {
                    try {
                        return ((int)(this[this.tableSectionData.SectionTypeColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'SectionType\' in table \'SectionData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSectionData.SectionTypeColumn] = value;
                }
            }
            #endregion SectionType

            #region PrevActual
            [DebuggerNonUserCode()]
            public string PrevActual {
                get {
                    try {
                        return ((string)(this[this.tableSectionData.PrevActualColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'PrevActual\' in table \'SectionData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSectionData.PrevActualColumn] = value;
                }
            }
            #endregion PrevActual

            #region Actual
            [DebuggerNonUserCode()]
            public string Actual {
                get {
                    try {
                        return ((string)(this[this.tableSectionData.ActualColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Actual\' in table \'SectionData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSectionData.ActualColumn] = value;
                }
            }
            #endregion Actual

            #region Benchmark
            [DebuggerNonUserCode()]
            public string Benchmark {
                get {
                    try {
                        return ((string)(this[this.tableSectionData.BenchmarkColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Benchmark\' in table \'SectionData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSectionData.BenchmarkColumn] = value;
                }
            }
            #endregion Benchmark

            #region Variance
            [DebuggerNonUserCode()]
            public string Variance {
                get {
                    try {
                        return ((string)(this[this.tableSectionData.VarianceColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Variance\' in table \'SectionData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSectionData.VarianceColumn] = value;
                }
            }
            #endregion Variance

            #region YTDActual
            [DebuggerNonUserCode()]
            public string YTDActual {
                get {
                    try {
                        return ((string)(this[this.tableSectionData.YTDActualColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'YTDActual\' in table \'SectionData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSectionData.YTDActualColumn] = value;
                }
            }
            #endregion YTDActual

            #region YTDBenchmark
            [DebuggerNonUserCode()]
            public string YTDBenchmark {
                get {
                    try {
                        return ((string)(this[this.tableSectionData.YTDBenchmarkColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'YTDBenchmark\' in table \'SectionData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSectionData.YTDBenchmarkColumn] = value;
                }
            }
            #endregion YTDBenchmark

            #region YTDVariance
            [DebuggerNonUserCode()]
            public string YTDVariance {
                get {
                    try {
                        return ((string)(this[this.tableSectionData.YTDVarianceColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'YTDVariance\' in table \'SectionData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSectionData.YTDVarianceColumn] = value;
                }
            }
            #endregion YTDVariance

            #region NextActual
            [DebuggerNonUserCode()]
            public string NextActual {
                get {
                    try {
                        return ((string)(this[this.tableSectionData.NextActualColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'NextActual\' in table \'SectionData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSectionData.NextActualColumn] = value;
                }
            }
            #endregion NextActual

            #region IsSectionKeyNull
            [DebuggerNonUserCode()]
            public bool IsSectionKeyNull() {
                return this.IsNull(this.tableSectionData.SectionKeyColumn);
            }
            #endregion IsSectionKeyNull

            #region SetSectionKeyNull
            [DebuggerNonUserCode()]
            public void SetSectionKeyNull() {
                this[this.tableSectionData.SectionKeyColumn] = System.Convert.DBNull;
            }
            #endregion SetSectionKeyNull

            #region IsSectionNameNull
            [DebuggerNonUserCode()]
            public bool IsSectionNameNull() {
                return this.IsNull(this.tableSectionData.SectionNameColumn);
            }
            #endregion IsSectionNameNull

            #region SetSectionNameNull
            [DebuggerNonUserCode()]
            public void SetSectionNameNull() {
                this[this.tableSectionData.SectionNameColumn] = System.Convert.DBNull;
            }
            #endregion SetSectionNameNull

            #region IsActivePatBaseNull
            [DebuggerNonUserCode()]
            public bool IsActivePatBaseNull() {
                return this.IsNull(this.tableSectionData.ActivePatBaseColumn);
            }
            #endregion IsActivePatBaseNull

            #region SetActivePatBaseNull
            [DebuggerNonUserCode()]
            public void SetActivePatBaseNull() {
                this[this.tableSectionData.ActivePatBaseColumn] = System.Convert.DBNull;
            }
            #endregion SetActivePatBaseNull

            #region IsMTDstringNull
            [DebuggerNonUserCode()]
            public bool IsMTDstringNull() {
                return this.IsNull(this.tableSectionData.MTDstringColumn);
            }
            #endregion IsMTDstringNull

            #region SetMTDstringNull
            [DebuggerNonUserCode()]
            public void SetMTDstringNull() {
                this[this.tableSectionData.MTDstringColumn] = System.Convert.DBNull;
            }
            #endregion SetMTDstringNull

            #region IsYTDstringNull
            [DebuggerNonUserCode()]
            public bool IsYTDstringNull() {
                return this.IsNull(this.tableSectionData.YTDstringColumn);
            }
            #endregion IsYTDstringNull

            #region SetYTDstringNull
            [DebuggerNonUserCode()]
            public void SetYTDstringNull() {
                this[this.tableSectionData.YTDstringColumn] = System.Convert.DBNull;
            }
            #endregion SetYTDstringNull

            #region IsSectionTypeNull
            [DebuggerNonUserCode()]
            public bool IsSectionTypeNull() {
                return this.IsNull(this.tableSectionData.SectionTypeColumn);
            }
            #endregion IsSectionTypeNull

            #region SetSectionTypeNull
            [DebuggerNonUserCode()]
            public void SetSectionTypeNull() {
                this[this.tableSectionData.SectionTypeColumn] = System.Convert.DBNull;
            }
            #endregion SetSectionTypeNull

            #region IsPrevActualNull
            [DebuggerNonUserCode()]
            public bool IsPrevActualNull() {
                return this.IsNull(this.tableSectionData.PrevActualColumn);
            }
            #endregion IsPrevActualNull

            #region SetPrevActualNull
            [DebuggerNonUserCode()]
            public void SetPrevActualNull() {
                this[this.tableSectionData.PrevActualColumn] = System.Convert.DBNull;
            }
            #endregion SetPrevActualNull

            #region IsActualNull
            [DebuggerNonUserCode()]
            public bool IsActualNull() {
                return this.IsNull(this.tableSectionData.ActualColumn);
            }
            #endregion IsActualNull

            #region SetActualNull
            [DebuggerNonUserCode()]
            public void SetActualNull() {
                this[this.tableSectionData.ActualColumn] = System.Convert.DBNull;
            }
            #endregion SetActualNull

            #region IsBenchmarkNull
            [DebuggerNonUserCode()]
            public bool IsBenchmarkNull() {
                return this.IsNull(this.tableSectionData.BenchmarkColumn);
            }
            #endregion IsBenchmarkNull

            #region SetBenchmarkNull
            [DebuggerNonUserCode()]
            public void SetBenchmarkNull() {
                this[this.tableSectionData.BenchmarkColumn] = System.Convert.DBNull;
            }
            #endregion SetBenchmarkNull

            #region IsVarianceNull
            [DebuggerNonUserCode()]
            public bool IsVarianceNull() {
                return this.IsNull(this.tableSectionData.VarianceColumn);
            }
            #endregion IsVarianceNull

            #region SetVarianceNull
            [DebuggerNonUserCode()]
            public void SetVarianceNull() {
                this[this.tableSectionData.VarianceColumn] = System.Convert.DBNull;
            }
            #endregion SetVarianceNull

            #region IsYTDActualNull
            [DebuggerNonUserCode()]
            public bool IsYTDActualNull() {
                return this.IsNull(this.tableSectionData.YTDActualColumn);
            }
            #endregion IsYTDActualNull

            #region SetYTDActualNull
            [DebuggerNonUserCode()]
            public void SetYTDActualNull() {
                this[this.tableSectionData.YTDActualColumn] = System.Convert.DBNull;
            }
            #endregion SetYTDActualNull

            #region IsYTDBenchmarkNull
            [DebuggerNonUserCode()]
            public bool IsYTDBenchmarkNull() {
                return this.IsNull(this.tableSectionData.YTDBenchmarkColumn);
            }
            #endregion IsYTDBenchmarkNull

            #region SetYTDBenchmarkNull
            [DebuggerNonUserCode()]
            public void SetYTDBenchmarkNull() {
                this[this.tableSectionData.YTDBenchmarkColumn] = System.Convert.DBNull;
            }
            #endregion SetYTDBenchmarkNull

            #region IsYTDVarianceNull
            [DebuggerNonUserCode()]
            public bool IsYTDVarianceNull() {
                return this.IsNull(this.tableSectionData.YTDVarianceColumn);
            }
            #endregion IsYTDVarianceNull

            #region SetYTDVarianceNull
            [DebuggerNonUserCode()]
            public void SetYTDVarianceNull() {
                this[this.tableSectionData.YTDVarianceColumn] = System.Convert.DBNull;
            }
            #endregion SetYTDVarianceNull

            #region IsNextActualNull
            [DebuggerNonUserCode()]
            public bool IsNextActualNull() {
                return this.IsNull(this.tableSectionData.NextActualColumn);
            }
            #endregion IsNextActualNull

            #region SetNextActualNull
            [DebuggerNonUserCode()]
            public void SetNextActualNull() {
                this[this.tableSectionData.NextActualColumn] = System.Convert.DBNull;
            }
            #endregion SetNextActualNull
        }
        #endregion Class SectionDataRow

        /// <summary>
        /// Represents strongly named DataRow class.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        #region Class AgedAccountsRow
        public partial class AgedAccountsRow : DataRow {
            private AgedAccountsDataTable tableAgedAccounts;

            #region Constructor
            [DebuggerNonUserCode()]
            internal AgedAccountsRow(DataRowBuilder rb) : base(rb) {
                this.tableAgedAccounts = ((AgedAccountsDataTable)(this.Table));
            }
            #endregion Constructor

            #region AR_current
            [DebuggerNonUserCode()]
            public string AR_current {
                get {
                    try {
                        return ((string)(this[this.tableAgedAccounts.AR_currentColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'AR_current\' in table \'AgedAccounts\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAgedAccounts.AR_currentColumn] = value;
                }
            }
            #endregion AR_current

            #region AR_3160
            [DebuggerNonUserCode()]
            public string AR_3160 {
                get {
                    try {
                        return ((string)(this[this.tableAgedAccounts.AR_3160Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'AR_3160\' in table \'AgedAccounts\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAgedAccounts.AR_3160Column] = value;
                }
            }
            #endregion AR_3160

            #region AR_6190
            [DebuggerNonUserCode()]
            public string AR_6190 {
                get {
                    try {
                        return ((string)(this[this.tableAgedAccounts.AR_6190Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'AR_6190\' in table \'AgedAccounts\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAgedAccounts.AR_6190Column] = value;
                }
            }
            #endregion AR_6190

            #region AR_over90
            [DebuggerNonUserCode()]
            public string AR_over90 {
                get {
                    try {
                        return ((string)(this[this.tableAgedAccounts.AR_over90Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'AR_over90\' in table \'AgedAccounts\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAgedAccounts.AR_over90Column] = value;
                }
            }
            #endregion AR_over90

            #region AR_balance
            [DebuggerNonUserCode()]
            public string AR_balance {
                get {
                    try {
                        return ((string)(this[this.tableAgedAccounts.AR_balanceColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'AR_balance\' in table \'AgedAccounts\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAgedAccounts.AR_balanceColumn] = value;
                }
            }
            #endregion AR_balance

            #region Pend_current
            [DebuggerNonUserCode()]
            public string Pend_current {
                get {
                    try {
                        return ((string)(this[this.tableAgedAccounts.Pend_currentColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Pend_current\' in table \'AgedAccounts\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAgedAccounts.Pend_currentColumn] = value;
                }
            }
            #endregion Pend_current

            #region Pend_3160
            [DebuggerNonUserCode()]
            public string Pend_3160 {
                get {
                    try {
                        return ((string)(this[this.tableAgedAccounts.Pend_3160Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Pend_3160\' in table \'AgedAccounts\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAgedAccounts.Pend_3160Column] = value;
                }
            }
            #endregion Pend_3160

            #region Pend_6190
            [DebuggerNonUserCode()]
            public string Pend_6190 {
                get {
                    try {
                        return ((string)(this[this.tableAgedAccounts.Pend_6190Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Pend_6190\' in table \'AgedAccounts\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAgedAccounts.Pend_6190Column] = value;
                }
            }
            #endregion Pend_6190

            #region Pend_over90
            [DebuggerNonUserCode()]
            public string Pend_over90 {
                get {
                    try {
                        return ((string)(this[this.tableAgedAccounts.Pend_over90Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Pend_over90\' in table \'AgedAccounts\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAgedAccounts.Pend_over90Column] = value;
                }
            }
            #endregion Pend_over90

            #region Pend_balance
            [DebuggerNonUserCode()]
            public string Pend_balance {
                get {
                    try {
                        return ((string)(this[this.tableAgedAccounts.Pend_balanceColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Pend_balance\' in table \'AgedAccounts\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAgedAccounts.Pend_balanceColumn] = value;
                }
            }
            #endregion Pend_balance
        }
        #endregion Class AgedAccountsRow
    }
    #endregion Class KeyPerformanceDataSet
}
