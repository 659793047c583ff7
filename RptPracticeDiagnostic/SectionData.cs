/*
 * Two plain holders of report values, one per section and one per row, whose constructors start
 * each text field as an empty string, each number at zero and each image unset, so every field has
 * a value before any is assigned.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;


namespace RptPracticeDiagnostic
{
    /// <summary>
    /// Apart from SectionKey and SectionType, every value here is kept as a string.
    /// </summary>
    internal class SectionData
    {
        public int SectionKey;
        public string SectionName;
        public string ActivePatBase;
        public string MTDstring;
        public string YTDstring;
        public int SectionType;
        public string PrevActual;
        public string Actual;
        public string Benchmark;
        public string Variance;
        public string YTDActual;
        public string YTDBenchmark;
        public string YTDVariance;
        public string NextActual;

        /// <summary>
        /// Starting strings as empty rather than null means an unset field reads as an empty
        /// string.
        /// </summary>
        public SectionData()
        {
            SectionKey = 0;
            SectionName = "";
            ActivePatBase = "";
            MTDstring = "";
            YTDstring = "";
            SectionType = 0;
            PrevActual = "";
            Actual = "";
            Benchmark = "";
            Variance = "";
            YTDActual = "";
            YTDBenchmark = "";
            YTDVariance = "";
            NextActual = "";
        }
    }

    internal class RowData
    {
        public int TotalsTypeKey;
        public string Name;
        public string PrevActual;
        public string Actual;
        public string BenchMark;
        public string Variance;
        public string YTD_Actual;
        public string YTD_BenchMark;
        public string YTD_Variance;
        public string PrevActualPercent;
        public string ActualPercent;
        public string YTD_percent;
        /// <summary>
        /// Both images start unset, so a row without a flag holds null here and in YTD_FlagIcon.
        /// </summary>
        public System.Drawing.Image FlagIcon;
        public int TotalID;
        public System.Drawing.Image YTD_FlagIcon;
        public ERowColumnType RowType;
        public string MTD_Next;
        public string MTD_Percent;

        public RowData()
        {
            TotalsTypeKey = 0;
            Name = "";
            PrevActual = "";
            Actual = "";
            BenchMark = "";
            Variance = "";
            YTD_Actual = "";
            YTD_BenchMark = "";
            YTD_Variance = "";
            PrevActualPercent = "";
            ActualPercent = "";
            YTD_percent = "";
            FlagIcon = null;
            TotalID = 0;
            YTD_FlagIcon = null;
            // A new row keeps ERowColumnType.RightJustified until a caller sets another row type.
            RowType = ERowColumnType.RightJustified;
            MTD_Next = "";
            MTD_Percent = "";
        }
    }
}
