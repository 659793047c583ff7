/*
 * Builds practice-wide accounts-receivable and pending-insurance-claim totals, aged into Current,
 * 31-60, 61-90 and Over90 buckets, plus appointment-time totals. AR_BalanceData does all its work
 * in its constructor. It fixes the as-of date and the previous month end, loads every aging
 * record, and for each guarantor whose billing type passes the filter builds a FamilyAR_Data and a
 * FamilyInsClaim_Data for each of the two dates. It then adds their buckets into its running MTD
 * totals, and derives the percentages only after the loop, from the grand totals. AppointmentData
 * loads appointment records for a date range when constructed and sums appointment lengths into
 * previous-month, later-month and year-to-date totals.
 */
using System;
using Dtx.PORep.Finance;
using Dtx.PORep.Production;
using Dtx.Persist;
using Dtx.PORep.Setting;

namespace RptPracticeDiagnostic
{
    /// <summary>
    /// Collects practice-wide A/R and pending-claim totals in Over90, 61-90, 31-60 and current
    /// buckets, for the as-of date and for the last day of the previous month.
    /// </summary>
    public class AR_BalanceData
    {
        /// <summary>
        /// As-of totals summed across every selected guarantor, each taken after that family's
        /// credit was applied, so the Current bucket also carries any leftover credit.
        /// </summary>
        public decimal MTD_ActualAR_Balance { get; private set; }
        public decimal MTD_ActualAR_Over90 { get; private set; }
        public decimal MTD_ActualAR_6190 { get; private set; }
        public decimal MTD_ActualAR_3160 { get; private set; }
        public decimal MTD_ActualAR_Current { get; private set; }
        /// <summary>
        /// Reset to 100 again in UpdateBalanceTotalsPercents; it is never derived from the data.
        /// </summary>
        public decimal MTD_prevARBalancePercent { get; private set; }
        /// <summary>
        /// Share of MTD_ActualAR_Balance held by each bucket, to two decimals; stays 0 when
        /// Collections is off or the balance is zero.
        /// </summary>
        public decimal MTD_ActualAR_Over90Percent { get; private set; }
        public decimal MTD_ActualAR_6190Percent { get; private set; }
        public decimal MTD_ActualAR_3160Percent { get; private set; }
        public decimal MTD_ActualAR_CurrentPercent { get; private set; }

        /// <summary>
        /// The same totals as of the last day of the previous month, built only from records dated
        /// on or before that day.
        /// </summary>
        public decimal MTD_prevAR_Balance { get; private set; }
        public decimal MTD_prevAR_Over90 { get; private set; }
        public decimal MTD_prevAR_6190 { get; private set; }
        public decimal MTD_prevAR_3160 { get; private set; }
        public decimal MTD_prevAR_Current { get; private set; }
        /// <summary>
        /// Whole-number share of the previous balance that is over 90 days; set in
        /// UpdatePendingClaimPercents, not with the other A/R percentages.
        /// </summary>
        public decimal MTD_prevAR_Over90Percent { get; private set; }

        /// <summary>
        /// Pending insurance claim amounts counted as of the as-of date and aged by each claim's
        /// sent date.
        /// </summary>
        public decimal MTD_PendingClaim_Balance { get; private set; }
        public decimal MTD_PendingClaim_Over90 { get; private set; }
        public decimal MTD_PendingClaim_6190 { get; private set; }
        public decimal MTD_PendingClaim_3160 { get; private set; }
        public decimal MTD_PendingClaim_Current { get; private set; }

        /// <summary>
        /// Pending claims sent on or before the previous month end, aged against that day.
        /// </summary>
        public decimal MTD_PrevPendingClaim_Balance { get; private set; }
        public decimal MTD_PrevPendingClaim_Over90 { get; private set; }
        public decimal MTD_PrevPendingClaim_6190 { get; private set; }
        public decimal MTD_PrevPendingClaim_3160 { get; private set; }
        public decimal MTD_PrevPendingClaim_Current { get; private set; }

        /// <summary>
        /// Each pending-claim bucket expressed as a share of the matching as-of A/R bucket, to two
        /// decimals.
        /// </summary>
        public decimal MTD_PendingClaim_BalancePercent { get; private set; }
        public decimal MTD_PendingClaim_Over90Percent { get; private set; }
        public decimal MTD_PendingClaim_6190Percent { get; private set; }
        public decimal MTD_PendingClaim_3160Percent { get; private set; }
        public decimal MTD_PendingClaim_CurrentPercent { get; private set; }

        /// <summary>
        /// Supplied by the caller: SpecificDay sets the as-of date, Collections gates all data
        /// work, and the billing-type settings decide which guarantors count.
        /// </summary>
        public KPIOption m_filterOptions;
        public DateTime m_asOfDate;
        /// <summary>
        /// Chooses between the Pending-status claim query and the sent-date rebuild in
        /// CalculateInsClaimTotals.
        /// </summary>
        public bool m_asOfDateIsToday;
        /// <summary>
        /// Cut-off for the previous-month snapshot; every record and claim is compared against it
        /// and against m_asOfDate.
        /// </summary>
        public DateTime m_lastDayOfPreviousMonth;

        /// <summary>
        /// All work runs inside the constructor; a cancel or any error is swallowed by the empty
        /// catch, leaving whatever totals were reached, zero when nothing ran.
        /// </summary>
        public AR_BalanceData(KPIOption filterOptions, ReportStatusForm repStatusForm)
        {
            // Stored first because CalculateDates and the billing-type check read it.
            this.m_filterOptions = filterOptions;

            #region variables initialization

            // Every total starts at zero because UpdateBalanceTotals and UpdateClaimTotals only
            // add to them.
            this.MTD_ActualAR_Balance = new decimal(0);
            this.MTD_ActualAR_Over90 = new decimal(0);
            this.MTD_ActualAR_6190 = new decimal(0);
            this.MTD_ActualAR_3160 = new decimal(0);
            this.MTD_ActualAR_Current = new decimal(0);
            // Previous balance always shows as the 100% reference, with or without data.
            this.MTD_prevARBalancePercent = new decimal(100);
            this.MTD_ActualAR_Over90Percent = new decimal(0);
            this.MTD_ActualAR_6190Percent = new decimal(0);
            this.MTD_ActualAR_3160Percent = new decimal(0);
            this.MTD_ActualAR_CurrentPercent = new decimal(0);
            
            this.MTD_prevAR_Balance = new decimal(0);
            this.MTD_prevAR_Over90 = new decimal(0);
            this.MTD_prevAR_6190 = new decimal(0);
            this.MTD_prevAR_3160 = new decimal(0);
            this.MTD_prevAR_Current = new decimal(0);
            this.MTD_prevAR_Over90Percent = new decimal(0);
            
            this.MTD_PendingClaim_Balance = new decimal(0);
            this.MTD_PendingClaim_Over90 = new decimal(0);
            this.MTD_PendingClaim_6190 = new decimal(0);
            this.MTD_PendingClaim_3160 = new decimal(0);
            this.MTD_PendingClaim_Current = new decimal(0);

            this.MTD_PrevPendingClaim_Balance = new decimal(0);
            this.MTD_PrevPendingClaim_Over90 = new decimal(0);
            this.MTD_PrevPendingClaim_6190 = new decimal(0);
            this.MTD_PrevPendingClaim_3160 = new decimal(0);
            this.MTD_PrevPendingClaim_Current = new decimal(0);

            this.MTD_PendingClaim_BalancePercent = new decimal(0);
            this.MTD_PendingClaim_Over90Percent = new decimal(0);
            this.MTD_PendingClaim_6190Percent = new decimal(0);
            this.MTD_PendingClaim_3160Percent = new decimal(0);
            this.MTD_PendingClaim_CurrentPercent = new decimal(0);
            #endregion
            
            // Starts true so that a failed date calculation still treats the report as live.
            this.m_asOfDateIsToday = true;
            try
            {
                // A false result from ShowProgress signals a cancel; throwing here skips
                // CalculateDates, so m_asOfDate keeps its default DateTime value.
                if (!repStatusForm.ShowProgress("Calculate Dates - " + System.DateTime.Now.ToString()))
                {
                    throw (new Exception("Operation Cancelled"));
                }
                // Dates must be set before CalculateData, since every record filter and every
                // aging bound compares against m_asOfDate and m_lastDayOfPreviousMonth.
                this.CalculateDates();
                repStatusForm.MarkProcessProgressComplete();
                // When the Collections option is off, only the dates are computed and every total
                // stays at its zero default.
                if (this.m_filterOptions.Collections)
                {
                    // CalculateData returns false on a cancel or any error; totals already added
                    // stay, and the percentages may not have been computed.
                    if (!this.CalculateData(repStatusForm))
                    {
                        throw (new Exception("Operation Cancelled"));
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Derives m_asOfDate, m_asOfDateIsToday and m_lastDayOfPreviousMonth from the filter's
        /// SpecificDay and the machine's current date.
        /// </summary>
        private void CalculateDates()
        {
            // Time of day is dropped, so records dated any time on the chosen day compare as on or
            // before it only if their own time part is midnight.
            this.m_asOfDate = new DateTime(this.m_filterOptions.SpecificDay.Year, this.m_filterOptions.SpecificDay.Month, this.m_filterOptions.SpecificDay.Day, 0, 0, 0);
            // Today at midnight, so the comparison with the truncated as-of date ignores the
            // current time of day.
            DateTime dt = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
            if (this.m_asOfDate < dt)
            {
                this.m_asOfDateIsToday = false;
            }
            else
            {
                this.m_asOfDateIsToday = true;
            }
            // A date equal to today or tomorrow keeps the live flag; anything before today or
            // after tomorrow sets it false.
            dt = dt.AddDays(1);
            if (this.m_asOfDate > dt)
            {
                this.m_asOfDateIsToday = false;
            }
            // First of the as-of month minus one day, e.g. as of 14 Mar gives 28 or 29 Feb
            // depending on the year.
            this.m_lastDayOfPreviousMonth = new DateTime(this.m_asOfDate.Year, this.m_asOfDate.Month, 1);
            this.m_lastDayOfPreviousMonth = this.m_lastDayOfPreviousMonth.AddDays(-1);
        }
        /// <summary>
        /// Walks every aging record, adding each selected guarantor's family A/R and claim totals,
        /// and returns false when cancelled or when any step throws.
        /// </summary>
        private bool CalculateData(ReportStatusForm repStatusForm)
        {
            bool succeeded = true;
            try
            {
                // The whole collection is loaded before the first progress check, so a cancel at
                // that check only takes effect after the load has finished.
                EntityCollection agingRecords = Dtx.PORep.Finance.AgingRecord.LoadAll();

                if (!repStatusForm.ShowProgress("A/R Balance Data - " + System.DateTime.Now.ToString()))
                {
                    throw (new Exception("Operation canceled"));
                }
                else
                {
                    int totalRowCount = agingRecords.Count;
                    repStatusForm.UpdateListBox("Total Aging Records - " + totalRowCount.ToString());

                    // currentIncrement is the next whole percent that must be reached before
                    // progress is reported again.
                    int processedRowCount = 0;
                    int currentIncrement = 1;

                    foreach (AgingRecord record in agingRecords)
                    {
                        processedRowCount++;
                        // Reports progress only when the whole percentage rises; with 200 records
                        // that is every second record. An empty collection never enters the loop,
                        // so the division by zero is not reached.
                        if (((processedRowCount * 100) / totalRowCount) >= currentIncrement)
                        {
                            // Integer division gives whole percents: with 7 records, record 3
                            // gives 300/7 = 42 and record 4 gives 400/7 = 57, so some percentages
                            // are skipped.
                            currentIncrement = (processedRowCount * 100) / totalRowCount;
                            if (!repStatusForm.UpdateProgress(currentIncrement))
                            {
                                throw (new Exception("Operation canceled"));
                            }
                            // Raises the threshold past the value just reported so the same
                            // percentage is not sent twice.
                            currentIncrement++;
                        }

                        // Totals are added once for each aging record that passes the filter,
                        // keyed by that record's GuaratorId.
                        if (this.GuarHasSelectedBillingType(record.BillingType))
                        {
                            // A/R and claim totals are built independently; the claim percentages
                            // later divide by the A/R buckets these calls build up.
                            this.CalculateFamilyARTotals(record.GuaratorId);
                            this.CalculateInsClaimTotals(record.GuaratorId);
                        }
                    }
                    // Percentages are computed once after every guarantor is summed, because they
                    // divide by the grand totals.
                    this.UpdateBalanceTotalsPercents();
                    this.UpdatePendingClaimPercents();
                }
            }
            catch
            {
                // Any exception, including the cancel thrown above, ends the loop here; whatever
                // was already added to the totals stays.
                succeeded = false;
            }

            return (succeeded);
        }

        /// <summary>
        /// Builds one guarantor's pending-claim snapshots for both dates from a single claim list
        /// and adds them to the class totals.
        /// </summary>
        private void CalculateInsClaimTotals(int GuarId)
        {
            FamilyInsClaim_Data f_PendingClaim_AsOf = new FamilyInsClaim_Data(this.m_asOfDate);
            FamilyInsClaim_Data f_PendingClaim_previousMonth = new FamilyInsClaim_Data(this.m_lastDayOfPreviousMonth);
            EntityCollection pendingClaims;

            // Fixed early date passed as a bound to SelectByGuarIdAndSentPending; it is used only
            // when the as-of date is not live.
            DateTime minSentDate = new DateTime(1800, 01, 01);

            // For a live report the current Pending status is used; for any other date, claims are
            // rebuilt from sent dates as of that day.
            if (this.m_asOfDateIsToday)
            {
                // Selects claims by their stored Pending status; the DateSent checks below still
                // leave out any claim sent after the as-of date.
                pendingClaims = ClaimRecord.SelectByGuarIdAndStatus(GuarId, (short)InsClaim.InsClaimStatus.Pending);
            }
            else
            {
                EntityCollection pendingClaims2 = ClaimRecord.SelectByGuarIdAndSentDate(GuarId, this.m_asOfDate, this.m_asOfDate);
                pendingClaims = ClaimRecord.SelectByGuarIdAndSentPending(GuarId, this.m_asOfDate, minSentDate);
                // Both query results end up in one list, which also serves as the lookup that
                // RecordAttachedToAnotherClaim searches.
                foreach (ClaimRecord record in pendingClaims2)
                {
                    pendingClaims.Add(record);
                }
            }

            {
                decimal balance = new decimal(0);

                foreach (ClaimRecord record in pendingClaims)
                {
                    // Reset per claim so a skipped secondary claim adds zero instead of the
                    // previous claim's amount.
                    balance = 0;

                    // Dependent and Other claims count their full billed amount; every other type
                    // counts what is left after the primary's received amount.
                    if (record.InsType == (short)Dtx.PORep.Setting.Insurance.InsType.Dependent ||
                        record.InsType == (short)Dtx.PORep.Setting.Insurance.InsType.Other)
                    {
                        balance = record.TotalBilled;
                    }
                    else
                    {
                        // A claim whose primary is also in the pending list adds nothing, so the
                        // same billing is not counted twice.
                        if (!RecordAttachedToAnotherClaim(record, pendingClaims))
                        {
                            balance = GetRemainingBilled(record);
                        }
                    }

                    // Each claim can count in both snapshots; the previous-month snapshot only
                    // takes claims sent by that month end.
                    if (record.DateSent <= this.m_asOfDate)
                    {
                        f_PendingClaim_AsOf.AddPendingClaim(balance, record.DateSent);
                    }
                    if (record.DateSent <= this.m_lastDayOfPreviousMonth)
                    {
                        f_PendingClaim_previousMonth.AddPendingClaim(balance, record.DateSent);
                    }
                }

                // Called even when no claim matched, which then adds zeros to the totals.
                UpdateClaimTotals(f_PendingClaim_AsOf, f_PendingClaim_previousMonth);
            }
        }

        /// <summary>
        /// Looks for a claim in the list whose ClaimId equals this record's PrimClaimId; stops at
        /// the first match.
        /// </summary>
        private bool RecordAttachedToAnotherClaim(ClaimRecord secondaryRecord, EntityCollection pendingClaims)
        {
            bool found = false;

            // Scans the whole list, including the claim itself, so a record whose PrimClaimId
            // equals its own ClaimId counts as attached.
            for (int i = 0; i < pendingClaims.Count && !found; i++)
            {
                ClaimRecord primClaim = (ClaimRecord)pendingClaims[i];
                if (secondaryRecord.PrimClaimId == primClaim.ClaimId)
                {
                    found = true;
                }
            }

            return (found);
        }

        /// <summary>
        /// Runs after all summing; each division is guarded, so a zero denominator leaves that
        /// percentage at its 0 default.
        /// </summary>
        private void UpdatePendingClaimPercents()
        {
            //update Current month percents
            if (this.MTD_prevAR_Balance != new decimal(0))
            {
                // Whole-number percent, unlike the other percentages, which keep two decimals.
                this.MTD_prevAR_Over90Percent = GetPercent(this.MTD_prevAR_Over90 / this.MTD_prevAR_Balance);
            }

            // Each pending-claim bucket is shown as a share of the same A/R bucket, so it can
            // exceed 100%; zero A/R leaves the percent at 0.
            if (this.MTD_ActualAR_Balance != new decimal(0))
            {
                // Example: 1,250 pending against 10,000 A/R gives 0.125, which becomes 12.50.
                this.MTD_PendingClaim_BalancePercent = GetPercent(this.MTD_PendingClaim_Balance / this.MTD_ActualAR_Balance, 2);
            }
            
            if (this.MTD_ActualAR_Over90 != new decimal(0))
            {
                this.MTD_PendingClaim_Over90Percent = GetPercent(this.MTD_PendingClaim_Over90 / this.MTD_ActualAR_Over90, 2);
            }
            if (this.MTD_ActualAR_6190 != new decimal(0))
            {
                this.MTD_PendingClaim_6190Percent = GetPercent(this.MTD_PendingClaim_6190 / this.MTD_ActualAR_6190, 2);
            }
            if (this.MTD_ActualAR_3160 != new decimal(0))
            {
                this.MTD_PendingClaim_3160Percent = GetPercent(this.MTD_PendingClaim_3160 / this.MTD_ActualAR_3160, 2);
            }
            if (this.MTD_ActualAR_Current != new decimal(0))
            {
                this.MTD_PendingClaim_CurrentPercent = GetPercent(this.MTD_PendingClaim_Current / this.MTD_ActualAR_Current, 2);
            }
        }
        /// <summary>
        /// Returns what remains of a claim's billing after its primary's received amount, never
        /// below zero.
        /// </summary>
        private decimal GetRemainingBilled(ClaimRecord record)
        {
            decimal balance = new decimal(0);

            // Looks up the primary claim by PrimClaimId; only the first match is used.
            EntityCollection primaryClaims = ClaimRecord.SelectByClaimId(record.PrimClaimId);

            // When no primary claim is found the balance stays zero.
            if (primaryClaims.Count > 0)
            {
                ClaimRecord primClaim = (ClaimRecord)primaryClaims[0];
                // Example: billed 200 with the primary having received 150 gives 50; had the
                // primary received 250, the result of -50 is clamped to 0 below.
                balance = record.TotalBilled - primClaim.TotalReceived;
            }
            // Clamp at zero: a primary that received more than this claim billed must not lower
            // the pending total.
            if (balance < new decimal(0))
            {
                balance = new decimal(0);
            }

            return (balance);
        }
        /// <summary>
        /// Public check deciding whether an aging record's guarantor enters the totals.
        /// </summary>
        public bool GuarHasSelectedBillingType(short BillingType)
        {
            bool guarantorHasSelectedBillingType = false;

            // AllBillingTypes overrides the per-type selection.
            if (this.m_filterOptions.AllBillingTypes)
            {
                guarantorHasSelectedBillingType = true;
            }
            else
            {
                guarantorHasSelectedBillingType = this.m_filterOptions.IsBillingTypeSelected(BillingType);
            }

            return (guarantorHasSelectedBillingType);
        }
        /// <summary>
        /// Builds two family snapshots from the same records; every credit and charge must be added
        /// before CalculateTotalBalance, which moves credits across the buckets.
        /// </summary>
        private void CalculateFamilyARTotals(int GuarId)
        {
            // Each snapshot ages against its own date, so a charge 32 days before the as-of date
            // but 18 days before the previous month end lands in 31-60 in one snapshot and in
            // Current in the other.
            FamilyAR_Data f_AR_AsOf = new FamilyAR_Data(this.m_asOfDate);
            FamilyAR_Data f_AR_previousMonth = new FamilyAR_Data(this.m_lastDayOfPreviousMonth);

            // Seven record sources are loaded for each guarantor, and each is filtered by date in
            // its own Calc method.
            EntityCollection completedProcedures = CompletedProcedureRecord.ByGuarID(GuarId);
            EntityCollection adjustments = AdjustmentRecord.ByGuarID(GuarId);
            EntityCollection financeAndLateCharges = FinAndLateChargeRecord.ByGuaratorId(GuarId);
            EntityCollection initialBalance = BalInitRecord.ByGuarID(GuarId);
            EntityCollection patientPayments = PatPaymentRecord.ByGuarID(GuarId);
            EntityCollection insurancePayments = InsPaymentRecord.ByGuarID(GuarId);
            EntityCollection specialAdjustments = SpecialAdjRecord.ByGuarID(GuarId);

            // Each Calc method only adds to the snapshots, so their order among themselves does
            // not change the result.
            this.CalcProdProcedures(ref f_AR_AsOf, ref f_AR_previousMonth, completedProcedures);
            this.CalcAdjustments(ref f_AR_AsOf, ref f_AR_previousMonth, adjustments);
            this.CalcFinanceAndLateCharges(ref f_AR_AsOf, ref f_AR_previousMonth, financeAndLateCharges);
            this.CalcInitialBalance(ref f_AR_AsOf, ref f_AR_previousMonth, initialBalance);
            this.CalcPatientPayments(ref f_AR_AsOf, ref f_AR_previousMonth, patientPayments);
            this.CalcInsurancePayments(ref f_AR_AsOf, ref f_AR_previousMonth, insurancePayments);
            this.CalcSpecialAdjustments(ref f_AR_AsOf, ref f_AR_previousMonth, specialAdjustments);
            f_AR_AsOf.CalculateTotalBalance();
            f_AR_previousMonth.CalculateTotalBalance();

            // Only the snapshots' fields are read back, so they must be complete before this call.
            this.UpdateBalanceTotals(f_AR_AsOf, f_AR_previousMonth);
        }
        /// <summary>
        /// Only the as-of buckets get percentages; a zero balance leaves them at 0 to avoid
        /// dividing by zero.
        /// </summary>
        private void UpdateBalanceTotalsPercents()
        {
            //update Current month percents
            this.MTD_prevARBalancePercent = new decimal(100);

            // Current can hold leftover credit, so its percentage can be negative while the four
            // still sum to about 100 after rounding.
            if (this.MTD_ActualAR_Balance != new decimal(0))
            {
                // Example: 2,500 over 90 days of a 10,000 balance gives 25.00.
                this.MTD_ActualAR_Over90Percent = GetPercent(this.MTD_ActualAR_Over90 / this.MTD_ActualAR_Balance, 2);
                this.MTD_ActualAR_6190Percent = GetPercent(this.MTD_ActualAR_6190 / this.MTD_ActualAR_Balance, 2);
                this.MTD_ActualAR_3160Percent = GetPercent(this.MTD_ActualAR_3160 / this.MTD_ActualAR_Balance, 2);
                this.MTD_ActualAR_CurrentPercent = GetPercent(this.MTD_ActualAR_Current / this.MTD_ActualAR_Balance, 2);
            }
        }
        /// <summary>
        /// Takes a fraction, not a percentage, and multiplies it by 100 before rounding.
        /// </summary>
        private decimal GetPercent(decimal decimalValue, int decimals)
        {
            // Example: 0.12345 becomes 12.35 with two decimals; midpoints round away from zero.
            return (decimal.Round(decimalValue * 100, decimals, MidpointRounding.AwayFromZero));
        }
        /// <summary>
        /// Rounds to a whole percent: 0.125 gives 12.5 and then 13.
        /// </summary>
        private decimal GetPercent(decimal decimalValue)
        {
            return (decimal.Round(decimalValue * 100, 0, MidpointRounding.AwayFromZero));
        }
        /// <summary>
        /// Adds one family's two snapshots into the running totals; it runs once for each selected
        /// aging record.
        /// </summary>
        private void UpdateBalanceTotals(FamilyAR_Data familyAR_AsOf, FamilyAR_Data familyAR_previous)
        {
            this.MTD_ActualAR_Balance += familyAR_AsOf.ActualTotalBalance;
            this.MTD_ActualAR_Over90 += familyAR_AsOf.ActualAROver90;
            this.MTD_ActualAR_6190 += familyAR_AsOf.ActualAR6190;
            this.MTD_ActualAR_3160 += familyAR_AsOf.ActualAR3160;
            this.MTD_ActualAR_Current += familyAR_AsOf.ActualARCurrent;
            // Any credit left after CalculateTotalBalance is added to the current bucket, so
            // Current can go negative and the bucket sum still equals the balance.
            this.MTD_ActualAR_Current += familyAR_AsOf.TotalCredit;

            this.MTD_prevAR_Balance += familyAR_previous.ActualTotalBalance;
            this.MTD_prevAR_Over90 += familyAR_previous.ActualAROver90;
            this.MTD_prevAR_6190 += familyAR_previous.ActualAR6190;
            this.MTD_prevAR_3160 += familyAR_previous.ActualAR3160;
            this.MTD_prevAR_Current += familyAR_previous.ActualARCurrent;
            this.MTD_prevAR_Current += familyAR_previous.TotalCredit;
        }
        /// <summary>
        /// Pending claims keep no separate credit, so unlike UpdateBalanceTotals nothing extra is
        /// added to Current.
        /// </summary>
        private void UpdateClaimTotals(FamilyInsClaim_Data familyPendingClaim_AsOf, FamilyInsClaim_Data familyPendingClaim_previous)
        {
            this.MTD_PendingClaim_Balance += familyPendingClaim_AsOf.PendingTotalBalance;
            this.MTD_PendingClaim_Over90 += familyPendingClaim_AsOf.PendingClaimOver90;
            this.MTD_PendingClaim_6190 += familyPendingClaim_AsOf.PendingClaim6190;
            this.MTD_PendingClaim_3160 += familyPendingClaim_AsOf.PendingClaim3160;
            this.MTD_PendingClaim_Current += familyPendingClaim_AsOf.PendingClaimCurrent;

            this.MTD_PrevPendingClaim_Balance += familyPendingClaim_previous.PendingTotalBalance;
            this.MTD_PrevPendingClaim_Over90 += familyPendingClaim_previous.PendingClaimOver90;
            this.MTD_PrevPendingClaim_6190 += familyPendingClaim_previous.PendingClaim6190;
            this.MTD_PrevPendingClaim_3160 += familyPendingClaim_previous.PendingClaim3160;
            this.MTD_PrevPendingClaim_Current += familyPendingClaim_previous.PendingClaimCurrent;
        }
        /// <summary>
        /// Procedure amounts go through AddProduction, so a negative amount is pooled as credit and
        /// a positive one is aged by its date.
        /// </summary>
        private void CalcProdProcedures(ref FamilyAR_Data familyAR_AsOf, ref FamilyAR_Data familyAR_previous, EntityCollection completedProcedures)
        {
            foreach (CompletedProcedureRecord record in completedProcedures)
            {
                if (record.Date <= this.m_asOfDate)
                {
                    familyAR_AsOf.AddProduction(record.Amount, record.Date);
                }
                if (record.Date <= this.m_lastDayOfPreviousMonth)
                {
                    familyAR_previous.AddProduction(record.Amount, record.Date);
                }
            }
        }
        /// <summary>
        /// Adjustments share the charge path; their sign alone decides between credit and an aged
        /// bucket.
        /// </summary>
        private void CalcAdjustments(ref FamilyAR_Data familyAR_AsOf, ref FamilyAR_Data familyAR_previous, EntityCollection adjustments)
        {
            foreach (AdjustmentRecord record in adjustments)
            {
                if (record.Date <= this.m_asOfDate)
                {
                    familyAR_AsOf.AddProduction(record.Amount, record.Date);
                }
                if (record.Date <= this.m_lastDayOfPreviousMonth)
                {
                    familyAR_previous.AddProduction(record.Amount, record.Date);
                }
            }
        }
        /// <summary>
        /// Finance and late charges are aged by their own date like procedures.
        /// </summary>
        private void CalcFinanceAndLateCharges(ref FamilyAR_Data familyAR_AsOf, ref FamilyAR_Data familyAR_previous, EntityCollection financeAndLateCharges)
        {
            foreach (FinAndLateChargeRecord record in financeAndLateCharges)
            {
                if (record.Date <= this.m_asOfDate)
                {
                    familyAR_AsOf.AddProduction(record.Amount, record.Date);
                }
                if (record.Date <= this.m_lastDayOfPreviousMonth)
                {
                    familyAR_previous.AddProduction(record.Amount, record.Date);
                }
            }
        }
        /// <summary>
        /// Opening balances bypass AddProduction and write the snapshot fields directly, so they
        /// are not aged by date.
        /// </summary>
        private void CalcInitialBalance(ref FamilyAR_Data familyAR_AsOf, ref FamilyAR_Data familyAR_previous, EntityCollection initialBalance)
        {
            foreach (BalInitRecord record in initialBalance)
            {
                if (record.Date <= this.m_asOfDate)
                {
                    // A negative opening balance counts entirely as credit; a positive one is
                    // taken from its stored aging buckets, not aged by date.
                    if (record.TotalAmount < new decimal(0))
                    {
                        familyAR_AsOf.TotalCredit += record.TotalAmount;
                    }
                    else
                    {
                        familyAR_AsOf.ActualARCurrent += record.Balance0;
                        familyAR_AsOf.ActualAR3160 += record.Balance30;
                        familyAR_AsOf.ActualAR6190 += record.Balance60;
                        familyAR_AsOf.ActualAROver90 += record.Balance90;
                    }
                }
                // The same rule is repeated for the previous-month snapshot, so a record dated by
                // that month end counts in both snapshots.
                if (record.Date <= this.m_lastDayOfPreviousMonth)
                {
                    if (record.TotalAmount < new decimal(0))
                    {
                        familyAR_previous.TotalCredit += record.TotalAmount;
                    }
                    else
                    {
                        familyAR_previous.ActualARCurrent += record.Balance0;
                        familyAR_previous.ActualAR3160 += record.Balance30;
                        familyAR_previous.ActualAR6190 += record.Balance60;
                        familyAR_previous.ActualAROver90 += record.Balance90;
                    }
                }
            }
        }
        /// <summary>
        /// Patient payments rely on AddProduction's sign test; a positive amount here would be aged
        /// as a charge.
        /// </summary>
        private void CalcPatientPayments(ref FamilyAR_Data familyAR_AsOf, ref FamilyAR_Data familyAR_previous, EntityCollection patientPayments)
        {
            foreach (PatPaymentRecord record in patientPayments)
            {
                if (record.Date <= this.m_asOfDate)
                {
                    familyAR_AsOf.AddProduction(record.Amount, record.Date);
                }
                if (record.Date <= this.m_lastDayOfPreviousMonth)
                {
                    familyAR_previous.AddProduction(record.Amount, record.Date);
                }
            }
        }
        /// <summary>
        /// Insurance payments follow the same sign rule as patient payments.
        /// </summary>
        private void CalcInsurancePayments(ref FamilyAR_Data familyAR_AsOf, ref FamilyAR_Data familyAR_previous, EntityCollection insurancePayments)
        {
            foreach (InsPaymentRecord record in insurancePayments)
            {
                if (record.Date <= this.m_asOfDate)
                {
                    familyAR_AsOf.AddProduction(record.Amount, record.Date);
                }
                if (record.Date <= this.m_lastDayOfPreviousMonth)
                {
                    familyAR_previous.AddProduction(record.Amount, record.Date);
                }
            }
        }
        /// <summary>
        /// Special adjustments also go through AddProduction, so their sign decides how they count.
        /// </summary>
        private void CalcSpecialAdjustments(ref FamilyAR_Data familyAR_AsOf, ref FamilyAR_Data familyAR_previous, EntityCollection specialAdjustments)
        {
            foreach (SpecialAdjRecord record in specialAdjustments)
            {
                if (record.Date <= this.m_asOfDate)
                {
                    familyAR_AsOf.AddProduction(record.Amount, record.Date);
                }
                if (record.Date <= this.m_lastDayOfPreviousMonth)
                {
                    familyAR_previous.AddProduction(record.Amount, record.Date);
                }
            }
        }
    }
    /// <summary>
    /// Per-guarantor pending-claim totals aged from the sent date against one reference date.
    /// </summary>
    class FamilyInsClaim_Data
    {
        /// <summary>
        /// Sum of every amount added, which equals the sum of the four buckets.
        /// </summary>
        public decimal PendingTotalBalance;
        public decimal PendingClaimCurrent;
        public decimal PendingClaimOver90;
        public decimal PendingClaim6190;
        public decimal PendingClaim3160;

        /// <summary>
        /// Reference day the sent dates are aged against: either the as-of date or the previous
        /// month end.
        /// </summary>
        private DateTime m_currentDate;
        public FamilyInsClaim_Data(DateTime currentDate)
        {
            this.m_currentDate = currentDate;
            this.PendingTotalBalance = new decimal(0);
            this.PendingClaimCurrent = new decimal(0);
            this.PendingClaimOver90 = new decimal(0);
            this.PendingClaim6190 = new decimal(0);
            this.PendingClaim3160 = new decimal(0);
        }
        public void AddPendingClaim(decimal money, DateTime date)
        {
            this.PendingTotalBalance += money;

            // Bounds are inclusive: a claim sent exactly 30 days before is Current, 31 days goes
            // to 31-60, and 91 days or more goes to Over90.
            if (date >= this.m_currentDate.AddDays(-30))
            {
                this.PendingClaimCurrent += money;
            }
            else if (date >= this.m_currentDate.AddDays(-60))
            {
                this.PendingClaim3160 += money;
            }
            else if (date >= this.m_currentDate.AddDays(-90))
            {
                this.PendingClaim6190 += money;
            }
            else
            {
                this.PendingClaimOver90 += money;
            }
        }
    }
    /// <summary>
    /// A per-guarantor A/R snapshot for one reference date, with charges aged into four buckets and
    /// credits pooled until CalculateTotalBalance offsets them.
    /// </summary>
    class FamilyAR_Data
    {
        /// <summary>
        /// Holds negative amounts until CalculateTotalBalance runs; afterwards it is non-zero only
        /// when credit exceeded all charges.
        /// </summary>
        public decimal TotalCredit;
        /// <summary>
        /// Set only by CalculateTotalBalance and stays 0 until that runs.
        /// </summary>
        public decimal ActualTotalBalance;
        public decimal ActualARCurrent;
        public decimal ActualAROver90;
        public decimal ActualAR6190;
        public decimal ActualAR3160;

        /// <summary>
        /// Reference day for the 30/60/90-day aging bounds in AddProduction.
        /// </summary>
        private DateTime m_currentDate;
        public FamilyAR_Data(DateTime currentDate)
        {
            this.m_currentDate = currentDate;
            this.TotalCredit = new decimal(0);
            this.ActualTotalBalance = new decimal(0);
            this.ActualARCurrent = new decimal(0);
            this.ActualAROver90 = new decimal(0);
            this.ActualAR6190 = new decimal(0);
            this.ActualAR3160 = new decimal(0);
        }
        /// <summary>
        /// Negative amounts such as payments are pooled as credit and not aged; positive amounts
        /// are aged by date with the same 30/60/90 bounds as pending claims.
        /// </summary>
        public void AddProduction(decimal money, DateTime date)
        {
            if (money < new decimal(0))
            {
                this.TotalCredit += money;
            }
            else
            {
                if (date >= this.m_currentDate.AddDays(-30))
                {
                    this.ActualARCurrent += money;
                }
                else if (date >= this.m_currentDate.AddDays(-60))
                {
                    this.ActualAR3160 += money;
                }
                else if (date >= this.m_currentDate.AddDays(-90))
                {
                    this.ActualAR6190 += money;
                }
                else
                {
                    this.ActualAROver90 += money;
                }
            }
        }
        /// <summary>
        /// Uses up credit from the oldest bucket toward the newest. Example: Over90 50, 61-90 40,
        /// credit -70 gives Over90 0, 61-90 20, credit 0, total 20.
        /// </summary>
        public void CalculateTotalBalance()
        {
            decimal f_AmountTotalCredit;
            //apply credits first to oldest balance and up
            f_AmountTotalCredit = this.ActualAROver90 + this.TotalCredit;
            // A bucket that credit covers completely, including exactly, is zeroed and the
            // remaining credit moves to the next newer bucket. Example: Over90 30, 61-90 20, 31-60
            // 0, Current 100 with credit -60 ends with only Current at 90 and a total of 90.
            if (f_AmountTotalCredit <= 0)
            {
                this.TotalCredit += this.ActualAROver90;
                this.ActualAROver90 = new decimal(0);

                f_AmountTotalCredit = this.ActualAR6190 + this.TotalCredit;
                if (f_AmountTotalCredit <= 0)
                {
                    this.TotalCredit += this.ActualAR6190;
                    this.ActualAR6190 = new decimal(0);

                    f_AmountTotalCredit = this.ActualAR3160 + this.TotalCredit;
                    if (f_AmountTotalCredit <= 0)
                    {
                        this.TotalCredit += this.ActualAR3160;
                        this.ActualAR3160 = new decimal(0);

                        f_AmountTotalCredit = this.ActualARCurrent + this.TotalCredit;
                        if (f_AmountTotalCredit <= 0)
                        {
                            this.TotalCredit += this.ActualARCurrent;
                            this.ActualARCurrent = new decimal(0);
                        }
                        else
                        {
                            // Credit is smaller than Current, so it is used up here and
                            // TotalCredit ends at zero.
                            this.ActualARCurrent += this.TotalCredit;
                            this.TotalCredit = new decimal(0);
                        }
                    }
                    else
                    {
                        this.ActualAR3160 += this.TotalCredit;
                        this.TotalCredit = new decimal(0);
                    }
                }
                else
                {
                    this.ActualAR6190 += this.TotalCredit;
                    this.TotalCredit = new decimal(0);
                }
            }
            else
            {
                this.ActualAROver90 += this.TotalCredit;
                this.TotalCredit = new decimal(0);
            }

            // Leftover credit appears only when it exceeds all charges, and it makes the total
            // negative.
            this.ActualTotalBalance = this.TotalCredit + this.ActualARCurrent + this.ActualAROver90 + this.ActualAR6190 + this.ActualAR3160;
        }
    }
    /// <summary>
    /// Totals scheduled appointment length for the previous month, for later dates outside that
    /// month, and from the start of the year.
    /// </summary>
    public class AppointmentData
    {
        /// <summary>
        /// Appointments from beginDate through reportDate as returned by ApptRecord.BetweenDates;
        /// all three totals come only from this list.
        /// </summary>
        private EntityCollection m_appointmentRecords;
        private EntityCollection m_brokenApptRecords;

        private decimal m_MTD_prevTotalScheduledTime;
        private decimal m_MTD_totalScheduledTime;
        private decimal m_YTD_totalScheduledTime;
        private DateTime m_beginningOfYear;
        private DateTime m_previousMonth;

        /// <summary>
        /// Loading and summing both happen here, so the totals reflect the records as they stood at
        /// construction.
        /// </summary>
        public AppointmentData(DateTime beginDate, DateTime reportDate, DateTime beginningOfYear, DateTime previousMonth)
        {
            this.m_appointmentRecords = ApptRecord.BetweenDates(beginDate, reportDate);
            // Held only for the BrokenApptRecords property and never summed.
            this.m_brokenApptRecords = ApptRecord.BetweenBrokenDates(beginDate, reportDate);
            this.m_beginningOfYear = beginningOfYear;
            this.m_previousMonth = previousMonth;

            m_MTD_prevTotalScheduledTime = new decimal(0);
            m_MTD_totalScheduledTime = new decimal(0);
            m_YTD_totalScheduledTime = new decimal(0);

            this.FillTotals();
        }
        private void FillTotals()
        {
            foreach (ApptRecord record in this.m_appointmentRecords)
            {
                // Matches on month and year only, so the day and time of both dates are ignored.
                if (record.Date.Month == m_previousMonth.Month && record.Date.Year == m_previousMonth.Year)
                {
                    // AppointLen is cast to decimal before summing, and the totals keep whatever
                    // unit it holds.
                    m_MTD_prevTotalScheduledTime += (decimal)record.AppointLen;
                }
                // The month check keeps previous-month days from counting twice; records in the
                // same calendar month in other years are excluded too.
                if (record.Date > m_previousMonth && record.Date.Month != m_previousMonth.Month)
                {
                    m_MTD_totalScheduledTime += (decimal)record.AppointLen;
                }
                // Year-to-date also takes previous-month records on or after beginningOfYear, so
                // it overlaps the other two totals.
                if (record.Date >= m_beginningOfYear)
                {
                    m_YTD_totalScheduledTime += (decimal)record.AppointLen;
                }
            }
        }
        /// <summary>
        /// Returns the loaded collection itself, so changes the caller makes are visible here too.
        /// </summary>
        public EntityCollection GetAppointmentRecords()
        {
            return this.m_appointmentRecords;
        }
        public EntityCollection BrokenApptRecords
        {
            get { return m_brokenApptRecords; }
        }
        public DateTime BeginningOfYear
        {
            get { return m_beginningOfYear; }
        }
        public DateTime PreviousMonth
        {
            get { return m_previousMonth; }
        }
        public decimal MTD_prevTotalScheduledTime
        {
            get { return m_MTD_prevTotalScheduledTime; }
        }
        public decimal MTD_totalScheduledTime
        {
            get { return m_MTD_totalScheduledTime; }
        }
        public decimal YTD_totalScheduledTime
        {
            get { return m_YTD_totalScheduledTime; }
        }
    }
}
