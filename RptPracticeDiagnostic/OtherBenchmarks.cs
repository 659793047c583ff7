/*
 * Stores twenty decimal benchmark values in low/high pairs, mapped to named XML nodes under an
 * "OtherBenchmarks" document through Dtx.XMLEngine attributes, and builds report values from them.
 * Each pair can be read back as a midpoint benchmark, which is low plus high divided by two, or as
 * begin and end range strings taken from the low and high value. Most range strings go through
 * GetRangeValue, which formats a value either as currency with the symbol and cents removed, or as
 * a truncated whole-number percent. The Acct_RecX pair uses plain ToString instead, and the
 * Pat_ConCare pair has range strings but no midpoint method.
 */
using System;
using Dtx.XMLEngine;

namespace RptPracticeDiagnostic
{
    /// <summary>
    /// The string arguments in these attributes, not the C# member names, are the names handed to
    /// the XML engine for the document and each node.
    /// </summary>
    [XMLDocument("OtherBenchmarks")]
	class OtherBenchmarks
	{
        #region Constructors
        /// <summary>
        /// All twenty fields start at zero, so every midpoint and range string of a new instance
        /// formats zero until values are set.
        /// </summary>
        public OtherBenchmarks()
        {
            m_Acct_RecX_CLL=0;
            m_Acct_RecX_CLH=0;
            m_Acct_Rec90_CLL=0;
            m_Acct_Rec90_CLH=0;
            m_OTC_Collect_CLL=0;
            m_OTC_Collect_CLH=0;
            m_Adj_Collect_CLL=0;
            m_Adj_Collect_CLH=0;
            m_Pat_ConCare_CCL=0;
            m_Pat_ConCare_CCH=0;
            m_AmtBy_NewPat_NPL=0;
            m_AmtBy_NewPat_NPH=0;
            m_Avg_NewPatPot_NPL=0;
            m_Avg_NewPatPot_NPH=0;
            m_PatRef_ByPat_NPL=0;
            m_PatRef_ByPat_NPH=0;
            m_PatRef_ByDoc_NPL=0;
            m_PatRef_ByDoc_NPH=0;
            m_PatRef_ByMktg_NPL=0;
            m_PatRef_ByMktg_NPH=0;
        }
        #endregion

        #region XML Persistence
        /// <summary>
        /// Fields come in pairs. Names ending in L are read by the Begin range methods and as the
        /// first midpoint operand, and names ending in H by the End range methods. Nothing checks
        /// that the L value is below the H value.
        /// </summary>
        private decimal m_Acct_RecX_CLL;
        private decimal m_Acct_RecX_CLH;
        private decimal m_Acct_Rec90_CLL;
        private decimal m_Acct_Rec90_CLH;
        private decimal m_OTC_Collect_CLL;
        private decimal m_OTC_Collect_CLH;
        private decimal m_Adj_Collect_CLL;
        private decimal m_Adj_Collect_CLH;
        private decimal m_Pat_ConCare_CCL;
        private decimal m_Pat_ConCare_CCH;
        private decimal m_AmtBy_NewPat_NPL;
        private decimal m_AmtBy_NewPat_NPH;
        private decimal m_Avg_NewPatPot_NPL;
        private decimal m_Avg_NewPatPot_NPH;
        private decimal m_PatRef_ByPat_NPL;
        private decimal m_PatRef_ByPat_NPH;
        private decimal m_PatRef_ByDoc_NPL;
        private decimal m_PatRef_ByDoc_NPH;
        private decimal m_PatRef_ByMktg_NPL;
        private decimal m_PatRef_ByMktg_NPH;

        /// <summary>
        /// Each property is a plain pass-through to its field. The node name is the property name
        /// without underscores.
        /// </summary>
        [XMLSingleNode("AcctRecXCLL")]
        public decimal Acct_RecX_CLL
        {
            get { return m_Acct_RecX_CLL; }
            set { m_Acct_RecX_CLL = value; }
        }
        [XMLSingleNode("AcctRecXCLH")]
        public decimal Acct_RecX_CLH
        {
            get { return m_Acct_RecX_CLH; }
            set { m_Acct_RecX_CLH = value; }
        }
        [XMLSingleNode("AcctRec90CLL")]
        public decimal Acct_Rec90_CLL
        {
            get { return m_Acct_Rec90_CLL; }
            set { m_Acct_Rec90_CLL = value; }
        }
        [XMLSingleNode("AcctRec90CLH")]
        public decimal Acct_Rec90_CLH
        {
            get { return m_Acct_Rec90_CLH; }
            set { m_Acct_Rec90_CLH = value; }
        }
        [XMLSingleNode("OTCCollectCLL")]
        public decimal OTC_Collect_CLL
        {
            get { return m_OTC_Collect_CLL; }
            set { m_OTC_Collect_CLL = value; }
        }
        [XMLSingleNode("OTCCollectCLH")]
        public decimal OTC_Collect_CLH
        {
            get { return m_OTC_Collect_CLH; }
            set { m_OTC_Collect_CLH = value; }
        }
        [XMLSingleNode("AdjCollectCLL")]
        public decimal Adj_Collect_CLL
        {
            get { return m_Adj_Collect_CLL; }
            set { m_Adj_Collect_CLL = value; }
        }
        [XMLSingleNode("AdjCollectCLH")]
        public decimal Adj_Collect_CLH
        {
            get { return m_Adj_Collect_CLH; }
            set { m_Adj_Collect_CLH = value; }
        }
        [XMLSingleNode("PatConCareCCL")]
        public decimal Pat_ConCare_CCL
        {
            get { return m_Pat_ConCare_CCL; }
            set { m_Pat_ConCare_CCL = value; }
        }
        [XMLSingleNode("PatConCareCCH")]
        public decimal Pat_ConCare_CCH
        {
            get { return m_Pat_ConCare_CCH; }
            set { m_Pat_ConCare_CCH = value; }
        }
        [XMLSingleNode("AmtByNewPatNPL")]
        public decimal AmtBy_NewPat_NPL
        {
            get { return m_AmtBy_NewPat_NPL; }
            set { m_AmtBy_NewPat_NPL = value; }
        }
        [XMLSingleNode("AmtByNewPatNPH")]
        public decimal AmtBy_NewPat_NPH
        {
            get { return m_AmtBy_NewPat_NPH; }
            set { m_AmtBy_NewPat_NPH = value; }
        }
        [XMLSingleNode("AvgNewPatPotNPL")]
        public decimal Avg_NewPatPot_NPL
        {
            get { return m_Avg_NewPatPot_NPL; }
            set { m_Avg_NewPatPot_NPL = value; }
        }
        [XMLSingleNode("AvgNewPatPotNPH")]
        public decimal Avg_NewPatPot_NPH
        {
            get { return m_Avg_NewPatPot_NPH; }
            set { m_Avg_NewPatPot_NPH = value; }
        }
        [XMLSingleNode("PatRefByPatNPL")]
        public decimal PatRef_ByPat_NPL
        {
            get { return m_PatRef_ByPat_NPL; }
            set { m_PatRef_ByPat_NPL = value; }
        }
        [XMLSingleNode("PatRefByPatNPH")]
        public decimal PatRef_ByPat_NPH
        {
            get { return m_PatRef_ByPat_NPH; }
            set { m_PatRef_ByPat_NPH = value; }
        }
        [XMLSingleNode("PatRefByDocNPL")]
        public decimal PatRef_ByDoc_NPL
        {
            get { return m_PatRef_ByDoc_NPL; }
            set { m_PatRef_ByDoc_NPL = value; }
        }
        [XMLSingleNode("PatRefByDocNPH")]
        public decimal PatRef_ByDoc_NPH
        {
            get { return m_PatRef_ByDoc_NPH; }
            set { m_PatRef_ByDoc_NPH = value; }
        }
        [XMLSingleNode("PatRefByMktgNPL")]
        public decimal PatRef_ByMktg_NPL
        {
            get { return m_PatRef_ByMktg_NPL; }
            set { m_PatRef_ByMktg_NPL = value; }
        }
        [XMLSingleNode("PatRefByMktgNPH")]
        public decimal PatRef_ByMktg_NPH
        {
            get { return m_PatRef_ByMktg_NPH; }
            set { m_PatRef_ByMktg_NPH = value; }
        }
        #endregion

        #region XML Calculated Property
        /// <summary>
        /// Percent mode treats the stored value as a fraction. For example, 0.25 is shown as "25%".
        /// </summary>
        public string GetAmtBy_NewPatBeginRange()
        {
            return GetRangeValue(AmtBy_NewPat_NPL, true);
        }
        /// <summary>
        /// Decimal division keeps fractions, so a low of 1000 and a high of 2999 give 1999.5, not
        /// an integer-truncated 1999. The same midpoint rule is repeated in every benchmark method
        /// below.
        /// </summary>
        public decimal GetAmountAcceptedByNewPatientsMTDBenchmark()
        {
            decimal dollarAmount = 0;
            decimal amt1 = AmtBy_NewPat_NPL;
            decimal amt2 = AmtBy_NewPat_NPH;

            dollarAmount = (amt1 + amt2) / 2;
            return dollarAmount;
        }
        public string GetAmtBy_NewPatEndRange()
        {
            return GetRangeValue(AmtBy_NewPat_NPH, true);
        }
        public string GetPatRef_ByPatBeginRange()
        {
            return GetRangeValue(PatRef_ByPat_NPL, true);
        }
        /// <summary>
        /// Although the result is named as a count, it can be fractional. For example, 3 and 4 give
        /// 3.5.
        /// </summary>
        public decimal NumOfNewPatientsReferredBYPatientMTDBenchmark()
        {
            decimal dollarAmount = 0;
            decimal amt1 = PatRef_ByPat_NPL;
            decimal amt2 = PatRef_ByPat_NPH;

            dollarAmount = (amt1 + amt2) / 2;
            return dollarAmount;
        }
        /// <summary>
        /// Reads the high field of the pair, so the begin and end strings together show the
        /// low-to-high span in percent form.
        /// </summary>
        public string GetPatRef_ByPatEndRange()
        {
            return GetRangeValue(PatRef_ByPat_NPH, true);
        }
        public string GetPatRef_ByDocBeginRange()
        {
            return GetRangeValue(PatRef_ByDoc_NPL, true);
        }
        public decimal NumOfNewPatientsReferredBYDoctorPersonMTDBenchmark()
        {
            decimal dollarAmount = 0;
            decimal amt1 = PatRef_ByDoc_NPL;
            decimal amt2 = PatRef_ByDoc_NPH;

            dollarAmount = (amt1 + amt2) / 2;
            return dollarAmount;
        }
        public string GetPatRef_ByDocEndRange()
        {
            return GetRangeValue(PatRef_ByDoc_NPH, true);
        }
        public string GetPatRef_ByMktgBeginRange()
        {
            return GetRangeValue(PatRef_ByMktg_NPL, true);
        }
        public decimal NumOfNewPatientsReferredBYMarketingMTDBenchmark()
        {
            decimal dollarAmount = 0;
            decimal amt1 = PatRef_ByMktg_NPL;
            decimal amt2 = PatRef_ByMktg_NPH;

            dollarAmount = (amt1 + amt2) / 2;
            return dollarAmount;
        }
        public string GetPatRef_ByMktgEndRange()
        {
            return GetRangeValue(PatRef_ByMktg_NPH, true);
        }
        /// <summary>
        /// Unlike the other pairs, this one uses the one-argument overload, so it is shown as a
        /// currency amount without symbol or cents rather than as a percent.
        /// </summary>
        public string GetAvg_NewPatPotBeginRange()
        {
            return GetRangeValue(Avg_NewPatPot_NPL);
        }
        /// <summary>
        /// Averages the two currency-style bounds. For example, 200 and 300 give 250.
        /// </summary>
        public decimal AverageNewPatientsPotentialMTDBenchmark()
        {
            decimal dollarAmount = 0;
            decimal amt1 = Avg_NewPatPot_NPL;
            decimal amt2 = Avg_NewPatPot_NPH;

            dollarAmount = (amt1 + amt2) / 2;
            return dollarAmount;
        }
        public string GetAvg_NewPatPotEndRange()
        {
            return GetRangeValue(Avg_NewPatPot_NPH);
        }
        /// <summary>
        /// Bypasses GetRangeValue. The decimal's own ToString keeps its stored scale and the
        /// culture's decimal separator, so 12.50 stays "12.50", with no symbol and no percent.
        /// </summary>
        public string GetAcct_RecXBeginRange()
        {
            return Acct_RecX_CLL.ToString();
        }
        public decimal GetAccountsReceivableMTDBenchmark()
        {
            decimal dollarAmount = 0;
            decimal amt1 = Acct_RecX_CLL;
            decimal amt2 = Acct_RecX_CLH;

            dollarAmount = (amt1 + amt2) / 2;
            return dollarAmount;
        }
        public string GetAcct_RecXEndRange()
        {
            return Acct_RecX_CLH.ToString();
        }
        /// <summary>
        /// Rendered as a percent, so 0.1 is shown as "10%", even though the matching midpoint
        /// method returns the raw averaged fraction.
        /// </summary>
        public string GetAcct_Rec90BeginRange()
        {
            return GetRangeValue(Acct_Rec90_CLL, true);
        }
        public decimal GetAROver90DaysMTDBenchmark()
        {
            decimal dollarAmount = 0;
            decimal amt1 = Acct_Rec90_CLL;
            decimal amt2 = Acct_Rec90_CLH;

            dollarAmount = (amt1 + amt2) / 2;
            return dollarAmount;
        }
        public string GetAcct_Rec90EndRange()
        {
            return GetRangeValue(Acct_Rec90_CLH, true);
        }
        public string GetOTC_CollectBeginRange()
        {
            return GetRangeValue(OTC_Collect_CLL, true);
        }
        /// <summary>
        /// The midpoint stays in the same units as the stored bounds. Only the range strings are
        /// scaled to percent.
        /// </summary>
        public decimal GetOverTheCounterCollectionsMTDBenchmark()
        {
            decimal dollarAmount = 0;
            decimal amt1 = OTC_Collect_CLL;
            decimal amt2 = OTC_Collect_CLH;

            dollarAmount = (amt1 + amt2) / 2;
            return dollarAmount;
        }
        public string GetOTC_CollectEndRange()
        {
            return GetRangeValue(OTC_Collect_CLH, true);
        }
        /// <summary>
        /// Rendered as a percent. The pair is expected to hold fractions such as 0.95, which is
        /// shown as "95%".
        /// </summary>
        public string GetAdj_CollectBeginRange()
        {
            return GetRangeValue(Adj_Collect_CLL, true);
        }
        public decimal GetAdjustedCollectionsMTDBenchmark()
        {
            decimal dollarAmount = 0;
            decimal amt1 = Adj_Collect_CLL;
            decimal amt2 = Adj_Collect_CLH;

            dollarAmount = (amt1 + amt2) / 2;
            return dollarAmount;
        }

        public string GetAdj_CollectEndRange()
        {
            return GetRangeValue(Adj_Collect_CLH, true);
        }
        /// <summary>
        /// This pair has begin and end strings only. No midpoint method reads Pat_ConCare_CCL or
        /// Pat_ConCare_CCH.
        /// </summary>
        public string GetPatConCareBeginRange()
        {
            return GetRangeValue(Pat_ConCare_CCL, true);
        }
        public string GetPatConCareEndRange()
        {
            return GetRangeValue(Pat_ConCare_CCH, true);
        }

        /// <summary>
        /// Defaults to currency mode.
        /// </summary>
        public string GetRangeValue(decimal number)
        {
            return GetRangeValue(number, false);
        }

        /// <summary>
        /// Both modes drop the fractional part rather than rounding it. Currency mode cuts the
        /// formatted text at its last '.', and percent mode casts to int.
        /// </summary>
        public string GetRangeValue(decimal number, bool usePercent)
        {
            string nFormatted = "";
            string nFormattedWithCents = "";
            if (!usePercent)
            {
                // "C" uses the current culture's currency pattern. For example, en-US formats
                // 1234.5 as "$1,234.50".
                nFormatted = number.ToString("C");
                // The trim below runs only when the text is longer than four characters and its
                // last '.' sits after index 1. Cultures whose currency text has no '.' there fall
                // to the "N" branch.
                if (nFormatted.Length > 4 && nFormatted.LastIndexOf('.') > 1)
                {
                    // Tracing "$1,234.50": the last '.' is at index 6, so Substring(1, 5) gives
                    // "1,234". Exactly one leading character is removed, whatever it is, and
                    // everything from the last '.' on is discarded. Zero, "$0.00", becomes "0".
                    nFormattedWithCents = nFormatted.Substring(1, nFormatted.LastIndexOf('.') - 1);//remove "$" char and numbers after the decimal point
                }
                else
                {
                    // Reached for short or dot-less currency text. "N" keeps group separators and
                    // two decimals, such as "1,234.50" in en-US. This output is therefore not
                    // trimmed the way the other branch is.
                    nFormattedWithCents = number.ToString("N");
                }
            }
            else
            {
                // Multiplies by 100 and then casts, so the value truncates toward zero: 0.256
                // becomes 25.6, which becomes "25%", and -0.259 becomes "-25%". A value whose
                // hundredfold lies outside the int range throws OverflowException from the
                // decimal-to-int conversion.
                nFormattedWithCents = ((int)(number * 100)).ToString() + "%";
            }
            return nFormattedWithCents;
        }
        #endregion
	}
}
