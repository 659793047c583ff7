/*
 * Builds the collections figures for a practice diagnostic report. It sums patient payments,
 * insurance payments and collection adjustments into three date buckets: the whole previous month,
 * the current month up to the as-of date, and the year up to the as-of date. It then turns those
 * sums into whole-number percents of the production figures. The constructor does all the work: it
 * reads two comma-separated adjustment-type lists from a private INF file, works out which
 * adjustment type ids count as collections, loads the over-the-counter payment types, and runs the
 * calculation passes. Record lists, the billing-type filter and the date boundaries come from
 * DatabaseData, and the production totals are read from AllProviders.ProductionData during
 * construction.
 */
using System;
using System.Collections.Generic;
using Dtx.BizRules;
using Dtx.Persist;
using Dtx.PORep.Misc;
using Dtx.PORep.Finance;
using Dtx.PORep.Production;

namespace RptPracticeDiagnostic
{
    public class CollectionsData
    {
        #region DataMembers

        #region Members in the collections section
        /// <summary>
        /// Source of the payment, insurance and adjustment record lists, the entry-date option, the
        /// billing-type filter and the month and year boundary dates.
        /// </summary>
        DatabaseData m_databaseData;
        AllProviders m_allProviders;
        /// <summary>
        /// Payment type ids read from the OCCTYPES entry; an empty entry becomes 0, so an unset
        /// entry yields the single id 0.
        /// </summary>
        short[] m_overTheCounterTypes;

        /// <summary>
        /// Raw split of the ADJUSTMENTS/PRODUCTION entry; an empty entry splits to one empty
        /// string, not to an empty array.
        /// </summary>
        string[] m_unfilteredProductionRecs;
        string[] m_unfilteredCollectionRecs;
        /// <summary>
        /// Running sums of patient plus insurance amounts; the percent step negates these before
        /// dividing, so payments are expected to carry negative amounts.
        /// </summary>
        public decimal MTD_prevTotalCollections { get; private set; }
        public decimal MTD_totalCollections { get; private set; }
        public decimal YTD_totalCollections { get; private set; }
        /// <summary>
        /// Percents stay 0 whenever the matching production figure is 0, because CalculatePercents
        /// skips the division in that case.
        /// </summary>
        public int MTD_prevTotalCollections_percent { get; private set; }
        public int MTD_totalCollections_percent { get; private set; }
        public int YTD_totalCollections_percent { get; private set; }
        
        // over the counter payments
        public decimal MTD_prevOTCCollections { get; private set; }
        /// <summary>
        /// Subset of patient payments whose DefPayId appears in m_overTheCounterTypes.
        /// </summary>
        public decimal MTD_actualOTCCollections { get; private set; }
        public decimal YTD_actualOTCCollections { get; private set; }
        public int MTD_prevOTCCollections_percent { get; private set; }
        public int MTD_actualOTCCollections_percent { get; private set; }
        public int YTD_actualOTCCollections_percent { get; private set; }

        //  adjustments
        public decimal MTD_prevCollectionsAdjustments { get; private set; }
        /// <summary>
        /// Only adjustments whose OrderX is in m_collectionRecs and whose guarantor passes the
        /// billing-type filter are added here.
        /// </summary>
        public decimal MTD_actualCollectionsAdjustments { get; private set; }
        public decimal YTD_actualCollectionsAdjustments { get; private set; }

        //  adjusted collections
        public decimal MTD_prevAdjustedCollections { get; private set; }
        /// <summary>
        /// Set at the end of CalculateAdjustments as total collections plus collection adjustments
        /// for the same bucket.
        /// </summary>
        public decimal MTD_actualAdjustedCollections { get; private set; }
        public decimal YTD_actualAdjustedCollections { get; private set; }
        public int MTD_prevAdjustedCollections_percent { get; private set; }
        public int MTD_actualAdjustedCollections_percent { get; private set; }
        public int YTD_actualAdjustedCollections_percent { get; private set; }

        //  insurance collections
        public decimal MTD_prevInsuranceCollections { get; private set; }
        /// <summary>
        /// Insurance records with a zero amount are skipped before bucketing.
        /// </summary>
        public decimal MTD_actualInsuranceCollections { get; private set; }
        public decimal YTD_actualInsuranceCollections { get; private set; }

        //  patient payments
        public decimal MTD_prevPatientPayments { get; private set; }
        public decimal MTD_patientPayments { get; private set; }
        public decimal YTD_patientPayments { get; private set; }
        #endregion
        
        #region Members in the accounts receivable section.
        public decimal MTD_actualAR_Current { get; private set; }
        public decimal MTD_actualAR_3160 { get; private set; }
        public decimal MTD_actualAR_6190 { get; private set; }
        public decimal MTD_actualAR_over90 { get; private set; }
        public decimal MTD_actualAR_balance { get; private set; }
        public int MTD_actualAR_Current_percent { get; private set; }
        public int MTD_actualAR_3160_percent { get; private set; }
        public int MTD_actualAR_6190_percent { get; private set; }
        public int MTD_actualAR_over90_percent { get; private set; }
        #endregion

        #endregion

        public CollectionsData(DatabaseData dbData, AllProviders allProviders)
        {
            // Both references are kept and read throughout the calculation passes that this
            // constructor runs before it returns.
            m_databaseData = dbData;
            m_allProviders = allProviders;

            // collections section
            MTD_prevTotalCollections = new Decimal();
            MTD_totalCollections = new Decimal();
            YTD_totalCollections = new Decimal();
            MTD_prevTotalCollections_percent = 0;
            MTD_totalCollections_percent = 0;
            YTD_totalCollections_percent = 0;

            MTD_prevOTCCollections = new Decimal();
            MTD_actualOTCCollections = new Decimal();
            YTD_actualOTCCollections = new Decimal();
            MTD_prevOTCCollections_percent = 0;
            MTD_actualOTCCollections_percent = 0;
            YTD_actualOTCCollections_percent = 0;

            MTD_prevCollectionsAdjustments = new Decimal();
            MTD_actualCollectionsAdjustments = new Decimal();
            YTD_actualCollectionsAdjustments = new Decimal();

            MTD_prevAdjustedCollections = new Decimal();
            MTD_actualAdjustedCollections = new Decimal();
            YTD_actualAdjustedCollections = new Decimal();
            MTD_prevAdjustedCollections_percent = 0;
            MTD_actualAdjustedCollections_percent = 0;
            YTD_actualAdjustedCollections_percent = 0;

            MTD_prevInsuranceCollections = new Decimal();
            MTD_actualInsuranceCollections = new Decimal();
            YTD_actualInsuranceCollections = new Decimal();
            MTD_prevPatientPayments = new Decimal();
            MTD_patientPayments = new Decimal();
            YTD_patientPayments = new Decimal();

            // accounts receivable section
            MTD_actualAR_Current_percent = 0;
            MTD_actualAR_3160_percent = 0;
            MTD_actualAR_6190_percent = 0;
            MTD_actualAR_over90_percent = 0;

            // Every adjustment type definition, used by FillCollectionString to add types that
            // neither INF list mentions.
            EntityCollection defRecAdjTypes = DefAdjustmentRecord.LoadAll();

            // Both INF lists are split on commas without trimming, so a space after a comma
            // becomes part of the next id and stops it from matching.
            string adjustmentsString = InfFuncs.GetPrivateInfEntry("ADJUSTMENTS", "PRODUCTION", "");
            m_unfilteredProductionRecs = adjustmentsString.Split(',');
            adjustmentsString = InfFuncs.GetPrivateInfEntry("ADJUSTMENTS", "COLLECTIONS", "");
            m_unfilteredCollectionRecs = adjustmentsString.Split(',');

            // filled below
            m_collectionRecs = new List<string>();
            m_productionRecs = new List<string>();

            // Must come before CalculateCollections, because IsAdjRecInList reads m_collectionRecs
            // and IsOTCInList reads m_overTheCounterTypes.
            FillCollectionString(defRecAdjTypes);
            LoadOTCTypes();

            CalculateCollections();
        }

        /// <summary>
        /// Keeps the collection ids that are not also production ids, then the production ids that
        /// are not also collection ids. Types named in neither list are then added as collections
        /// unless their description starts with '+'. Example: COLLECTIONS "3,5" and PRODUCTION
        /// "5,7" give collections [3] and production [7]; a defined type 5 then lands in neither
        /// list and is added to collections if its description lacks '+'.
        /// </summary>
        private void FillCollectionString(EntityCollection defRecAdjTypes)
        {
            bool foundMatch = false;
            int index = 0;

            string collectionType;
            foreach (string collectionTypeInProd in m_unfilteredCollectionRecs)
            {
                foundMatch = false;
                index = 0;
                // The !foundMatch condition ends the scan at the first equal entry.
                for (; index < m_unfilteredProductionRecs.Length && !foundMatch; index++)
                {
                    collectionType = m_unfilteredProductionRecs[index];
                    // Equality is tested as text, so "05" and "5" are different ids here.
                    if (String.Compare(collectionTypeInProd, collectionType) == 0)
                    {
                        foundMatch = true;
                    }
                }
                if (!foundMatch)
                {
                    m_collectionRecs.Add(collectionTypeInProd);
                }
            }

            string collectionRecType;
            // Mirror of the loop above, keeping production ids that have no equal collection
            // entry.
            foreach (string productionRec in m_unfilteredProductionRecs)
            {
                foundMatch = false;
                index = 0;
                for (; index < m_unfilteredCollectionRecs.Length && !foundMatch; index++)
                {
                    collectionRecType = m_unfilteredCollectionRecs[index];
                    if (String.Compare(collectionRecType, productionRec) == 0)
                    {
                        foundMatch = true;
                    }
                }
                if (!foundMatch)
                {
                    m_productionRecs.Add(productionRec);
                }
            }

            foreach (DefAdjustmentRecord defRec in defRecAdjTypes)
            {
                // RecIsProduction and RecIsCollection check the lists as they stand now, including
                // ids added earlier in this same loop.
                if (!RecIsProduction(defRec) && !RecIsCollection(defRec) && (defRec.Description[0] != '+'))
                {
                    m_collectionRecs.Add(defRec.DefId.ToString());
                }
            }

        }

        /// <summary>
        /// Parses each comma-separated OCCTYPES entry as a short; Convert.ToInt16 throws on text
        /// that is not a number or lies outside the short range.
        /// </summary>
        private void LoadOTCTypes()
        {
            string overTheCounterString = InfFuncs.GetPrivateInfEntry("PRAC_DIAGNOSTIC", "OCCTYPES", "");
            string[] overTheCounterList = overTheCounterString.Split(',');
            
            m_overTheCounterTypes = new short[overTheCounterList.Length];

            for (int overTheCounterIndex = 0; overTheCounterIndex < overTheCounterList.Length; overTheCounterIndex++)
            {
                // Empty pieces, such as those from an unset entry or a trailing comma, map to 0
                // instead of failing to parse.
                if (overTheCounterList[overTheCounterIndex].Length > 0)
                {
                    m_overTheCounterTypes[overTheCounterIndex] = Convert.ToInt16(overTheCounterList[overTheCounterIndex]);
                }
                else
                {
                    m_overTheCounterTypes[overTheCounterIndex] = 0;
                }
            }
        }

        /// <summary>
        /// Compares the shorts through their decimal text, which gives the same result as numeric
        /// equality. When OCCTYPES is unset the array holds just 0, so only DefPayId 0 matches.
        /// </summary>
        private bool IsOTCInList(short order)
        {
            int collectCommandInList = 0;
            bool foundMatch = false;
            for (; collectCommandInList < m_overTheCounterTypes.Length && !foundMatch; collectCommandInList++)
            {
                if (String.Compare(m_overTheCounterTypes[collectCommandInList].ToString(), order.ToString()) == 0)
                {
                    foundMatch = true;
                }
            }
            return foundMatch;
        }

        /// <summary>
        /// Patient and insurance payments must be summed before CalculateAdjustments, which adds
        /// the adjustment sums to the finished totals. Percents are computed last, once every sum
        /// is final.
        /// </summary>
        private void CalculateCollections()
        {
            // ByEntryDate selects each record's CreateDate instead of its Date for all bucket
            // tests.
            bool useCreateDate = m_databaseData.m_filterOptions.ByEntryDate;

            CalculatePatientPayments(useCreateDate);
            CalculateInsPayments(useCreateDate);
            CalculateAdjustments(useCreateDate);

            CalculatePercents();
        }

        /// <summary>
        /// Total and OTC collection sums are negated before dividing by production, while the
        /// adjusted collection sums are divided as they stand. Example: MTD_totalCollections -450
        /// against MTD_totalProduction 1000 gives 0.45, which GetPercent turns into 45.
        /// </summary>
        private void CalculatePercents()
        {
            // Each division is guarded on its own divisor, so one zero production figure leaves
            // only its own percents at 0.
            if (m_allProviders.ProductionData.MTD_prevTotalProduction != 0)
            {
                MTD_prevTotalCollections_percent = GetPercent(-MTD_prevTotalCollections 
                    / m_allProviders.ProductionData.MTD_prevTotalProduction);
            }
            if (m_allProviders.ProductionData.MTD_totalProduction != 0)
            {
                MTD_totalCollections_percent = GetPercent(-MTD_totalCollections
                    / m_allProviders.ProductionData.MTD_totalProduction);
            }
            if (m_allProviders.ProductionData.YTD_totalProduction != 0)
            {
                YTD_totalCollections_percent = GetPercent(-YTD_totalCollections
                    / m_allProviders.ProductionData.YTD_totalProduction);
            }

            if (m_allProviders.ProductionData.MTD_prevTotalProduction != 0)
            {
                MTD_prevOTCCollections_percent = GetPercent(-MTD_prevOTCCollections
                    / m_allProviders.ProductionData.MTD_prevTotalProduction);
            }
            if (m_allProviders.ProductionData.MTD_totalProduction != 0)
            {
                MTD_actualOTCCollections_percent = GetPercent(-MTD_actualOTCCollections
                    / m_allProviders.ProductionData.MTD_totalProduction);
            }
            if (m_allProviders.ProductionData.YTD_totalProduction != 0)
            {
                YTD_actualOTCCollections_percent = GetPercent(-YTD_actualOTCCollections
                    / m_allProviders.ProductionData.YTD_totalProduction);
            }

            // Adjusted collections are divided by the adjusted production figures rather than the
            // total production figures.
            if (m_allProviders.ProductionData.MTD_prevAdjustedProduction != 0)
            {
                MTD_prevAdjustedCollections_percent = GetPercent(MTD_prevAdjustedCollections
                    / m_allProviders.ProductionData.MTD_prevAdjustedProduction);
            }
            if (m_allProviders.ProductionData.MTD_actualAdjustedProduction != 0)
            {
                MTD_actualAdjustedCollections_percent = GetPercent(MTD_actualAdjustedCollections
                    / m_allProviders.ProductionData.MTD_actualAdjustedProduction);
            }
            if (m_allProviders.ProductionData.YTD_actualAdjustedProduction != 0)
            {
                YTD_actualAdjustedCollections_percent = GetPercent(YTD_actualAdjustedCollections
                    / m_allProviders.ProductionData.YTD_actualAdjustedProduction);
            }

            // The accounts receivable percents are reset to 0 here.
            MTD_actualAR_Current_percent = 0;
            MTD_actualAR_3160_percent = 0;
            MTD_actualAR_6190_percent = 0;
            MTD_actualAR_over90_percent = 0;
        }

        /// <summary>
        /// Scales a ratio to a whole percent with half-away-from-zero rounding: 0.125 gives 12.5,
        /// which rounds to 13; -0.125 gives -13; 0.4567 gives 46. The int cast throws
        /// OverflowException if the rounded value lies outside the int range.
        /// </summary>
        private int GetPercent(decimal decimalValue)
        {
            int percentValue = (int)Decimal.Round((decimalValue * 100), 0, MidpointRounding.AwayFromZero);
            return percentValue;
        }

        /// <summary>
        /// Adds collection-type adjustments into the three buckets, then derives the adjusted
        /// collections from the totals already summed by the two payment passes.
        /// </summary>
        private void CalculateAdjustments(bool useCreateDate)
        {
            DateTime entryDate;
            // Record selection and the bucket rules match CalculatePatientPayments, with
            // IsAdjRecInList as the extra filter.
            foreach (AdjustmentRecord adjustment in m_databaseData.m_adjustments)
            {
                if (useCreateDate)
                {
                    entryDate = adjustment.CreateDate;
                }
                else
                {
                    entryDate = adjustment.Date;
                }
                // Both conditions must hold; an adjustment whose type counts as production, or
                // whose guarantor's billing type is not selected, is ignored.
                if (IsAdjRecInList(adjustment.OrderX) && m_databaseData.GuarHasSelectedBillingType(adjustment.GuarId))
                {
                    // adjustment is in prev month
                    if (entryDate.Month == m_databaseData.m_firstDayOfPreviousMonth.Month
                        && entryDate.Year == m_databaseData.m_firstDayOfPreviousMonth.Year)
                    {
                        MTD_prevCollectionsAdjustments += adjustment.Amount;
                    }
                    // adjustment is in As Of month
                    else if (entryDate >= m_databaseData.m_firstDayOfThisMonth && entryDate <= m_databaseData.m_asOfDate)
                    {
                        MTD_actualCollectionsAdjustments += adjustment.Amount;
                    }

                    // adjustment is within the year up to the As Of day
                    if (entryDate >= m_databaseData.m_firstDayOfYear && entryDate <= m_databaseData.m_asOfDate)
                    {
                        YTD_actualCollectionsAdjustments += adjustment.Amount;
                    }
                }
            }

            // Valid only after both payment passes have run, since the totals are read here.
            MTD_prevAdjustedCollections = MTD_prevTotalCollections
                + MTD_prevCollectionsAdjustments;
            MTD_actualAdjustedCollections = MTD_totalCollections
                + MTD_actualCollectionsAdjustments;
            YTD_actualAdjustedCollections = YTD_totalCollections
                + YTD_actualCollectionsAdjustments;
        }

        /// <summary>
        /// Collection adjustment ids filled by FillCollectionString and matched against each
        /// adjustment's OrderX.
        /// </summary>
        List<string> m_collectionRecs;
        List<string> m_productionRecs;
        /// <summary>
        /// Linear text search of m_collectionRecs for the OrderX value, ending at the first match;
        /// an empty list matches nothing.
        /// </summary>
        private bool IsAdjRecInList(short orderX)
        {
            bool foundMatch = false;

            int index = 0;
            for (; index < m_collectionRecs.Count && !foundMatch; index++)
            {
                if (String.Compare(m_collectionRecs[index], orderX.ToString()) == 0)
                {
                    foundMatch = true;
                }
            }
            return foundMatch;
        }

        /// <summary>
        /// Every qualifying patient payment adds to both the total collections and the
        /// patient-payment sum of each bucket it falls in. Payments whose DefPayId is an OTC type
        /// also add to the OTC sum of that bucket.
        /// </summary>
        private void CalculatePatientPayments(bool useCreateDate)
        {
            DateTime entryDate;
            foreach (PatPaymentRecord patPayment in m_databaseData.m_patientPayments)
            {
                if (useCreateDate)
                {
                    entryDate = patPayment.CreateDate;
                }
                else
                {
                    entryDate = patPayment.Date;
                }

                // Only guarantors with a selected billing type count; the date tests run only
                // after this filter passes.
                if (m_databaseData.GuarHasSelectedBillingType(patPayment.GuarId))
                {
                    // payment is in prev month
                    if (entryDate.Month == m_databaseData.m_firstDayOfPreviousMonth.Month
                        && entryDate.Year == m_databaseData.m_firstDayOfPreviousMonth.Year)
                    {
                        MTD_prevTotalCollections += patPayment.Amount;
                        MTD_prevPatientPayments += patPayment.Amount;
                        if (IsOTCInList(patPayment.DefPayId))
                        {
                            MTD_prevOTCCollections += patPayment.Amount;
                        }
                    }
                    // payment is in As Of month
                    else if (entryDate >= m_databaseData.m_firstDayOfThisMonth && entryDate <= m_databaseData.m_asOfDate)
                    {
                        MTD_totalCollections += patPayment.Amount;
                        MTD_patientPayments += patPayment.Amount;
                        if (IsOTCInList(patPayment.DefPayId))
                        {
                            MTD_actualOTCCollections += patPayment.Amount;
                        }
                    }

                    // payment is within the year up to the As Of day
                    if (entryDate >= m_databaseData.m_firstDayOfYear && entryDate <= m_databaseData.m_asOfDate)
                    {
                        YTD_totalCollections += patPayment.Amount;
                        YTD_patientPayments += patPayment.Amount;
                        if (IsOTCInList(patPayment.DefPayId))
                        {
                            YTD_actualOTCCollections += patPayment.Amount;
                        }
                    }

                }

            }
        }

        /// <summary>
        /// Scans every production id without stopping early and reports whether the definition's
        /// DefId text equals one of them.
        /// </summary>
        private bool RecIsProduction(DefAdjustmentRecord defRec)
        {
            bool foundMatch = false;
            foreach (string prodRec in m_productionRecs)
            {
                if (String.Compare(prodRec, defRec.DefId.ToString()) == 0)
                {
                    foundMatch = true;
                }
            }
            return foundMatch;
        }

        /// <summary>
        /// Same scan as RecIsProduction, but over m_collectionRecs, which can grow while
        /// FillCollectionString's last loop runs.
        /// </summary>
        private bool RecIsCollection(DefAdjustmentRecord defRec)
        {
            bool foundMatch = false;
            foreach (string collectionRec in m_collectionRecs)
            {
                if (String.Compare(collectionRec, defRec.DefId.ToString()) == 0)
                {
                    foundMatch = true;
                }
            }
            return foundMatch;
        }

        /// <summary>
        /// Same bucketing as CalculatePatientPayments, with no OTC split, adding into the insurance
        /// sums and total collections.
        /// </summary>
        private void CalculateInsPayments(bool useCreateDate)
        {

            DateTime entryDate;
            foreach (InsPaymentRecord insPayment in m_databaseData.m_insurancePayments)
            {
                if (useCreateDate)
                {
                    entryDate = insPayment.CreateDate;
                }
                else
                {
                    entryDate = insPayment.Date;
                }

                // Zero-amount records are skipped; since adding zero would leave the sums
                // unchanged, this only avoids the billing-type lookup for them.
                if (insPayment.Amount != 0 && m_databaseData.GuarHasSelectedBillingType(insPayment.GuarId))
                {
                    // payment is in prev month
                    if (entryDate.Month == m_databaseData.m_firstDayOfPreviousMonth.Month
                        && entryDate.Year == m_databaseData.m_firstDayOfPreviousMonth.Year)
                    {
                        MTD_prevTotalCollections += insPayment.Amount;
                        MTD_prevInsuranceCollections += insPayment.Amount;
                    }
                    // payment is in As Of month
                    else if (entryDate >= m_databaseData.m_firstDayOfThisMonth && entryDate <= m_databaseData.m_asOfDate)
                    {
                        MTD_totalCollections += insPayment.Amount;
                        MTD_actualInsuranceCollections += insPayment.Amount;
                    }

                    // payment is within the year up to the As Of day
                    if (entryDate >= m_databaseData.m_firstDayOfYear && entryDate <= m_databaseData.m_asOfDate)
                    {
                        YTD_totalCollections += insPayment.Amount;
                        YTD_actualInsuranceCollections += insPayment.Amount;
                    }

                }

            }
        }

        /// <summary>
        /// Adds initial-balance records to the total collection buckets, using the same date and
        /// billing-type rules as the payment passes.
        /// </summary>
        private void CalculateInitialBalances(bool useCreateDate)
        {
            DateTime entryDate;
            foreach (BalInitRecord balInitRecord in m_databaseData.m_initialBalance)
            {
                if (useCreateDate)
                {
                    entryDate = balInitRecord.CreateDate;
                }
                else
                {
                    entryDate = balInitRecord.Date;
                }
                // Only negative balances count, matching the negative sign that payments carry in
                // the collection totals.
                if (balInitRecord.TotalAmount < 0 && m_databaseData.GuarHasSelectedBillingType(balInitRecord.GuarId))
                {
                    // balInit is in prev month
                    if (entryDate.Month == m_databaseData.m_firstDayOfPreviousMonth.Month
                        && entryDate.Year == m_databaseData.m_firstDayOfPreviousMonth.Year)
                    {
                        MTD_prevTotalCollections += balInitRecord.TotalAmount;
                    }
                    // balInit is in As Of month
                    else if (entryDate >= m_databaseData.m_firstDayOfThisMonth && entryDate <= m_databaseData.m_asOfDate)
                    {
                        MTD_totalCollections += balInitRecord.TotalAmount;
                    }

                    // balInit is within the year up to the As Of day
                    if (entryDate >= m_databaseData.m_firstDayOfYear && entryDate <= m_databaseData.m_asOfDate)
                    {
                        YTD_totalCollections += balInitRecord.TotalAmount;
                    }

                }

            }
        }

    }

}
