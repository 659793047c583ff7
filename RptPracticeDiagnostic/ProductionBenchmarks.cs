/*
 * Turns stored low and high benchmark values into targets for a given active patient base and
 * period multiplier. Each Begin or End getter returns its stored value either unchanged or passed
 * through Scaled. Each Range method hands that number to one shared OtherBenchmarks instance for
 * its text. The MTDBenchmark methods average a Begin and End pair. No method changes a property,
 * so an instance whose values were never loaded gives 0 for every target.
 */
using System;
using Dtx.XMLEngine;

namespace RptPracticeDiagnostic
{
    /// <summary>
    /// The production benchmarks, persisted like OtherBenchmarks through the XMLEngine attributes
    /// under the root "ProductionBenchmarks". Each metric has a low (PRL) and high (PRH) end. The
    /// percent metrics (treatment accepted, the dentists' and the hygienists' share of production)
    /// are fractions and hold for any patient base and period. The dollar metrics are amounts per
    /// active patient, so they scale with the active patient base and with the period multiplier
    /// (1 for a month, the month count for the year to date).
    /// </summary>
    [XMLDocument("ProductionBenchmarks")]
    class ProductionBenchmarks
    {
        /// <summary>The range text is formatted as the other benchmarks' is.</summary>
        private static readonly OtherBenchmarks s_rangeFormat = new OtherBenchmarks();

        /// <summary>
        /// The node name given to XMLSingleNode drops the underscores of the property name. That
        /// string, not the property name, is what the engine is given, so keep it unchanged when
        /// renaming a property.
        /// </summary>
        [XMLSingleNode("TxAcceptedPRL")]
        public decimal Tx_Accepted_PRL { get; set; }
        [XMLSingleNode("TxAcceptedPRH")]
        public decimal Tx_Accepted_PRH { get; set; }
        /// <summary>
        /// Dent_TotalProd and Hyg_TotalProd are returned unscaled by their getters, while
        /// Prac_TotalProd is scaled. The three TotalProd pairs therefore are not in the same units.
        /// </summary>
        [XMLSingleNode("DentTotalProdPRL")]
        public decimal Dent_TotalProd_PRL { get; set; }
        [XMLSingleNode("DentTotalProdPRH")]
        public decimal Dent_TotalProd_PRH { get; set; }
        /// <summary>
        /// Dent_AveDaily and Hyg_AveDaily are per-patient amounts, and their getters pass them
        /// through Scaled.
        /// </summary>
        [XMLSingleNode("DentAveDailyPRL")]
        public decimal Dent_AveDaily_PRL { get; set; }
        [XMLSingleNode("DentAveDailyPRH")]
        public decimal Dent_AveDaily_PRH { get; set; }
        [XMLSingleNode("HygTotalProdPRL")]
        public decimal Hyg_TotalProd_PRL { get; set; }
        [XMLSingleNode("HygTotalProdPRH")]
        public decimal Hyg_TotalProd_PRH { get; set; }
        [XMLSingleNode("HygAveDailyPRL")]
        public decimal Hyg_AveDaily_PRL { get; set; }
        [XMLSingleNode("HygAveDailyPRH")]
        public decimal Hyg_AveDaily_PRH { get; set; }
        [XMLSingleNode("PracTotalProdPRL")]
        public decimal Prac_TotalProd_PRL { get; set; }
        [XMLSingleNode("PracTotalProdPRH")]
        public decimal Prac_TotalProd_PRH { get; set; }
        [XMLSingleNode("PracAveDailyPRL")]
        public decimal Prac_AveDaily_PRL { get; set; }
        [XMLSingleNode("PracAveDailyPRH")]
        public decimal Prac_AveDaily_PRH { get; set; }
        /// <summary>
        /// Prac_AveHourly is scaled by the base and multiplier like the daily figures; nothing here
        /// divides it by hours.
        /// </summary>
        [XMLSingleNode("PracAveHourlyPRL")]
        public decimal Prac_AveHourly_PRL { get; set; }
        [XMLSingleNode("PracAveHourlyPRH")]
        public decimal Prac_AveHourly_PRH { get; set; }

        /// <summary>
        /// Example: 2.50 per patient × 1,200 patients × 3 months = 9,000. A zero base or multiplier
        /// gives 0, a negative multiplier gives a negative target, and decimal overflow throws
        /// OverflowException.
        /// </summary>
        private static decimal Scaled(decimal perPatient, decimal activePatientBase, int multiplier)
        {
            return perPatient * activePatientBase * multiplier;
        }

        /// <summary>
        /// Returns the stored fraction as is. Both parameters are ignored, so the result is the
        /// same for any base or period.
        /// </summary>
        public decimal GetTx_AcceptedBegin(decimal activePatientBase, int multiplier)
        {
            return Tx_Accepted_PRL;
        }

        public string GetTx_AcceptedBeginRange(decimal activePatientBase, int multiplier)
        {
            // The second argument is true here, as it is in every Range method of an unscaled
            // metric; the scaled metrics pass false.
            return s_rangeFormat.GetRangeValue(GetTx_AcceptedBegin(activePatientBase, multiplier), true);
        }

        public decimal GetTx_AcceptedEnd(decimal activePatientBase, int multiplier)
        {
            return Tx_Accepted_PRH;
        }

        public string GetTx_AcceptedEndRange(decimal activePatientBase, int multiplier)
        {
            return s_rangeFormat.GetRangeValue(GetTx_AcceptedEnd(activePatientBase, multiplier), true);
        }

        public decimal GetDentistTotalProductionBegin(decimal activePatientBase, int multiplier)
        {
            // Unscaled like the Tx getters, so this benchmark is the same for any base or period.
            return Dent_TotalProd_PRL;
        }

        public string GetDentistTotalProductionBeginRange(decimal activePatientBase, int multiplier)
        {
            return s_rangeFormat.GetRangeValue(GetDentistTotalProductionBegin(activePatientBase, multiplier), true);
        }

        public decimal GetDentistTotalProductionEnd(decimal activePatientBase, int multiplier)
        {
            return Dent_TotalProd_PRH;
        }

        public string GetDentistTotalProductionEndRange(decimal activePatientBase, int multiplier)
        {
            return s_rangeFormat.GetRangeValue(GetDentistTotalProductionEnd(activePatientBase, multiplier), true);
        }

        public decimal GetDentistAveDailyBegin(decimal activePatientBase, int multiplier)
        {
            // Scaled: with Dent_AveDaily_PRL = 3, a base of 1,000 and a multiplier of 1, the begin
            // target is 3,000.
            return Scaled(Dent_AveDaily_PRL, activePatientBase, multiplier);
        }

        public string GetDentistAveDailyBeginRange(decimal activePatientBase, int multiplier)
        {
            // Passes false, matching every other scaled metric.
            return s_rangeFormat.GetRangeValue(GetDentistAveDailyBegin(activePatientBase, multiplier), false);
        }

        public decimal GetDentistAveDailyEnd(decimal activePatientBase, int multiplier)
        {
            return Scaled(Dent_AveDaily_PRH, activePatientBase, multiplier);
        }

        public string GetDentistAveDailyEndRange(decimal activePatientBase, int multiplier)
        {
            return s_rangeFormat.GetRangeValue(GetDentistAveDailyEnd(activePatientBase, multiplier), false);
        }

        public decimal GetHygienistTotalProductionBegin(decimal activePatientBase, int multiplier)
        {
            return Hyg_TotalProd_PRL;
        }

        public string GetHygienistTotalProductionBeginRange(decimal activePatientBase, int multiplier)
        {
            return s_rangeFormat.GetRangeValue(GetHygienistTotalProductionBegin(activePatientBase, multiplier), true);
        }

        public decimal GetHygienistTotalProductionEnd(decimal activePatientBase, int multiplier)
        {
            return Hyg_TotalProd_PRH;
        }

        public string GetHygienistTotalProductionEndRange(decimal activePatientBase, int multiplier)
        {
            return s_rangeFormat.GetRangeValue(GetHygienistTotalProductionEnd(activePatientBase, multiplier), true);
        }

        public decimal GetHygienistAveDailyBegin(decimal activePatientBase, int multiplier)
        {
            // Begin and End keep the stored order only when base × multiplier is positive. A
            // negative product swaps which of the two is larger.
            return Scaled(Hyg_AveDaily_PRL, activePatientBase, multiplier);
        }

        public string GetHygienistAveDailyBeginRange(decimal activePatientBase, int multiplier)
        {
            return s_rangeFormat.GetRangeValue(GetHygienistAveDailyBegin(activePatientBase, multiplier), false);
        }

        public decimal GetHygienistAveDailyEnd(decimal activePatientBase, int multiplier)
        {
            return Scaled(Hyg_AveDaily_PRH, activePatientBase, multiplier);
        }

        public string GetHygienistAveDailyEndRange(decimal activePatientBase, int multiplier)
        {
            return s_rangeFormat.GetRangeValue(GetHygienistAveDailyEnd(activePatientBase, multiplier), false);
        }

        public decimal GetPracticeTotalProductionBegin(decimal activePatientBase, int multiplier)
        {
            // Practice total production is scaled, unlike the dentist and hygienist totals above.
            return Scaled(Prac_TotalProd_PRL, activePatientBase, multiplier);
        }

        public string GetPracticeTotalProductionBeginRange(decimal activePatientBase, int multiplier)
        {
            return s_rangeFormat.GetRangeValue(GetPracticeTotalProductionBegin(activePatientBase, multiplier), false);
        }

        public decimal GetPracticeTotalProductionEnd(decimal activePatientBase, int multiplier)
        {
            return Scaled(Prac_TotalProd_PRH, activePatientBase, multiplier);
        }

        public string GetPracticeTotalProductionEndRange(decimal activePatientBase, int multiplier)
        {
            return s_rangeFormat.GetRangeValue(GetPracticeTotalProductionEnd(activePatientBase, multiplier), false);
        }

        public decimal GetPracticeAveDailyBegin(decimal activePatientBase, int multiplier)
        {
            return Scaled(Prac_AveDaily_PRL, activePatientBase, multiplier);
        }

        public string GetPracticeAveDailyBeginRange(decimal activePatientBase, int multiplier)
        {
            return s_rangeFormat.GetRangeValue(GetPracticeAveDailyBegin(activePatientBase, multiplier), false);
        }

        public decimal GetPracticeAveDailyEnd(decimal activePatientBase, int multiplier)
        {
            return Scaled(Prac_AveDaily_PRH, activePatientBase, multiplier);
        }

        public string GetPracticeAveDailyEndRange(decimal activePatientBase, int multiplier)
        {
            return s_rangeFormat.GetRangeValue(GetPracticeAveDailyEnd(activePatientBase, multiplier), false);
        }

        public decimal GetPracticeAveHourlyBegin(decimal activePatientBase, int multiplier)
        {
            return Scaled(Prac_AveHourly_PRL, activePatientBase, multiplier);
        }

        public string GetPracticeAveHourlyBeginRange(decimal activePatientBase, int multiplier)
        {
            return s_rangeFormat.GetRangeValue(GetPracticeAveHourlyBegin(activePatientBase, multiplier), false);
        }

        public decimal GetPracticeAveHourlyEnd(decimal activePatientBase, int multiplier)
        {
            return Scaled(Prac_AveHourly_PRH, activePatientBase, multiplier);
        }

        public string GetPracticeAveHourlyEndRange(decimal activePatientBase, int multiplier)
        {
            return s_rangeFormat.GetRangeValue(GetPracticeAveHourlyEnd(activePatientBase, multiplier), false);
        }

        public decimal AverageDailyProductionMTDBenchmark(decimal activePatientBase, int multiplier)
        {
            // Midpoint of the scaled range. Because scaling is linear, it equals Scaled of the
            // mean of PRL and PRH. For example, PRL 2, PRH 3, base 1,000 and multiplier 1 give
            // (2,000 + 3,000) / 2 = 2,500.
            return (GetPracticeAveDailyBegin(activePatientBase, multiplier) + GetPracticeAveDailyEnd(activePatientBase, multiplier)) / 2;
        }

        public decimal DentistAverageDailyProductionMTDBenchmark(decimal activePatientBase, int multiplier)
        {
            // The same midpoint for the dentist daily range. Like the Begin and End values, the
            // result grows with the multiplier.
            return (GetDentistAveDailyBegin(activePatientBase, multiplier) + GetDentistAveDailyEnd(activePatientBase, multiplier)) / 2;
        }

        public decimal HygienistAverageDailyProductionMTDBenchmark(decimal activePatientBase, int multiplier)
        {
            return (GetHygienistAveDailyBegin(activePatientBase, multiplier) + GetHygienistAveDailyEnd(activePatientBase, multiplier)) / 2;
        }

        public decimal GetAmountOfTxAcceptedMTDBenchmark(decimal activePatientBase, int multiplier)
        {
            // Midpoint of the unscaled Tx range, so 0.40 and 0.60 give 0.50 for any base or
            // multiplier. Nothing checks that PRL ≤ PRH, and swapped bounds give the same
            // midpoint.
            return (GetTx_AcceptedBegin(activePatientBase, multiplier) + GetTx_AcceptedEnd(activePatientBase, multiplier)) / 2;
        }
    }
}
