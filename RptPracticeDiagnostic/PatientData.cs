/*
 * Builds the patient figures of a practice report: new-patient counts, treatment amounts diagnosed
 * and accepted for new patients, referral counts, and continuing-care recall counts with
 * appointment shares. The constructor zeroes every figure, stores the shared DatabaseData, and
 * loads two unfiltered lists of active patients. DatabaseData supplies the period boundaries,
 * filter options, aging records and provider collection. SetNumActivePatientBase walks the
 * first-visit list and adds new-patient, referral and treatment totals, mostly into the
 * ProviderData entries of the provider collection. SetCCPatientData walks the last-visit list and
 * fills this object's recall counters and percentages. Counters are reset only in the constructor,
 * so calling a Set method a second time adds its counts again.
 */
using System;

using Dtx.Persist;
using Dtx.PORep;
using Dtx.PORep.FamilyFile;
using Dtx.PORep.Production;
using Dtx.PORep.Referral;
using Dtx.Common.Referral;

namespace RptPracticeDiagnostic
{
    /// <summary>
    /// Figures are kept per period: MTD_prev is the previous calendar month, MTD runs from the
    /// first of this month to the as-of date, and YTD runs from the first of the year to the as-of
    /// date. Prior and NextMonth appear only for recall due dates.
    /// </summary>
    public class PatientData
    {
        /// <summary>
        /// Shared report context: period boundaries, filter options, aging records, selected
        /// continuing-care types and the provider collection all come from it.
        /// </summary>
        private DatabaseData m_databaseData = null;

        public int MTD_prevNewPatients { get; private set; }
        public int MTD_newPatients { get; private set; }
        public int YTD_newPatients { get; private set; }
        /// <summary>
        /// Count of the whole first-visit list, taken in the constructor before any provider,
        /// dentist or billing-type filter is applied.
        /// </summary>
        public int ActivePatientBaseByFirstVisit { get; private set; }
        /// <summary>
        /// Starts at zero; SetCCPatientData adds one for each last-visit patient that passes both
        /// the billing-type and provider filters.
        /// </summary>
        public int ActivePatientBaseByLastVisit { get; private set; }
        public decimal MTD_prevAmountOfTxDiagnosedForNewPatients { get; set; }
        public decimal MTD_amountOfTxDiagnosedForNewPatients { get; set; }
        public decimal YTD_amountOfTxDiagnosedForNewPatients { get; set; }
        public decimal MTD_prevAmountAcceptedByNewPatients { get; set; }
        public decimal MTD_amountAcceptedByNewPatients { get; set; }
        public decimal YTD_amountAcceptedByNewPatients { get; set; }
        public decimal MTD_prevAverageNewPatientPotential { get; set; }
        public decimal MTD_averageNewPatientPotential { get; set; }
        public decimal YTD_averageNewPatientPotential { get; set; }
        public decimal MTD_prevNewPatientsReferredBYPatient { get; set; }
        public decimal MTD_newPatientsReferredBYPatient { get; set; }
        public decimal YTD_newPatientsReferredBYPatient { get; set; }
        public decimal MTD_prevNewPatientsReferredBYDrPerson { get; set; }
        public decimal MTD_newPatientsReferredBYDrPerson { get; set; }
        public decimal YTD_newPatientsReferredBYDrPerson { get; set; }
        public decimal MTD_prevNewPatientsReferredBYMarketing { get; set; }
        public decimal MTD_newPatientsReferredBYMarketing { get; set; }
        public decimal YTD_newPatientsReferredBYMarketing { get; set; }
        public decimal MTD_prevNewPatientsReferredBYAll { get; set; }
        public decimal MTD_newPatientsReferredBYAll { get; set; }
        public decimal YTD_newPatientsReferredBYAll { get; set; }
        public decimal MTD_prevPercentOfTxAccepted { get; set; }
        public decimal MTD_percentOfTxAccepted { get; set; }
        public decimal YTD_percentOfTxAccepted { get; set; }
        public decimal MTD_prevPercentOfNewPatientsReferredBYPatient { get; set; }
        public decimal MTD_percentOfNewPatientsReferredBYPatient { get; set; }
        public decimal YTD_percentOfNewPatientsReferredBYPatient { get; set; }
        public decimal MTD_prevPercentOfNewPatientsReferredBYDrPerson { get; set; }
        public decimal MTD_percentOfNewPatientsReferredBYDrPerson { get; set; }
        public decimal YTD_percentOfNewPatientsReferredBYDrPerson { get; set; }
        public decimal MTD_prevPercentOfNewPatientsReferredBYMarketing { get; set; }
        public decimal MTD_percentOfNewPatientsReferredBYMarketing { get; set; }
        public decimal YTD_percentOfNewPatientsReferredBYMarketing { get; set; }
        public decimal MTD_prevPercentOfNewPatientsReferredBYAll { get; set; }
        public decimal MTD_percentOfNewPatientsReferredBYAll { get; set; }
        public decimal YTD_percentOfNewPatientsReferredBYAll { get; set; }
        /// <summary>
        /// Counts recall patients whose prior work date is on or after the start of the
        /// continuing-care visit span; only a month-to-date version exists.
        /// </summary>
        public int MTD_patientsWithCCVisitWithinVisitSpan { get; set; }
        public decimal MTD_percentOfPatientsWithCCVisitWithinVisitSpan { get; set; }
        /// <summary>
        /// Patients seen for continuing care, judged by the prior work date of a selected recall;
        /// each patient counts at most once per period.
        /// </summary>
        public int MTD_prevCCPatientsSeen { get; set; }
        public int MTD_ccPatientsSeen { get; set; }
        public int YTD_ccPatientsSeen { get; set; }
        /// <summary>
        /// Subset of the seen counts whose recall also has an appointment on or after the as-of
        /// day, as decided by DoesCCrecHaveAppt.
        /// </summary>
        public int MTD_prevPatientsSeenWithAppt { get; set; }
        public int MTD_patientsSeenWithAppt { get; set; }
        public int YTD_patientsSeenWithAppt { get; set; }
        public decimal MTD_prevPatientsSeenWithApptPercentOfCCPatientsSeen { get; set; }
        public decimal MTD_patientsSeenWithApptPercentOfCCPatientsSeen { get; set; }
        public decimal YTD_patientsSeenWithApptPercentOfCCPatientsSeen { get; set; }
        /// <summary>
        /// Recall due-date buckets: Prior is before the first of the previous month and MTD_prev is
        /// the previous month. MTD is the whole current month up to the first of next month, not
        /// just to the as-of date. NextMonth runs through the last day of next month inclusive.
        /// </summary>
        public int Prior_overduePatientsDueForCC { get; set; }
        public int MTD_prevPatientsDueForCC { get; set; }
        public int MTD_patientsDueForCC { get; set; }
        public int NextMonth_patientsDueForCC { get; set; }
        public int Prior_overduePatientsDueForCCWithAppt { get; set; }
        public int MTD_prevPatientsDueForCCWithAppt { get; set; }
        public int MTD_patientsDueForCCWithAppt { get; set; }
        public int NextMonth_patientsDueForCCWithAppt { get; set; }
        /// <summary>
        /// Shares of each due bucket that have an appointment, set at the end of SetCCPatientData
        /// from the counts above.
        /// </summary>
        public decimal Prior_overduePatientsDueWithApptPercentOfCCPatientsDue { get; set; }
        public decimal MTD_prevPatientsDueWithApptPercentOfCCPatientsDue { get; set; }
        public decimal MTD_patientsDueWithApptPercentOfCCPatientsDue { get; set; }
        public decimal NextMonth_patientsDueWithApptPercentOfCCPatientsDue { get; set; }

        /// <summary>
        /// Loaded once in the constructor and walked by the Set methods; the report filters are
        /// applied while walking, not when loading.
        /// </summary>
        private EntityCollection m_UnfilteredActivePatientsByFirstVisit { get; set; }
        private EntityCollection m_UnfilteredActivePatientsByLastVisit { get; set; }

        /// <summary>
        /// databaseData must be non-null and already hold its period dates and filter options,
        /// because both patient lists are queried here at once.
        /// </summary>
        public PatientData(DatabaseData databaseData)
        {
            // Every figure starts at zero so the Set methods can add to them.
            this.MTD_prevNewPatients = 0;
            this.MTD_newPatients = 0;
            this.YTD_newPatients = 0;
            this.MTD_prevAmountOfTxDiagnosedForNewPatients = 0;
            this.MTD_amountOfTxDiagnosedForNewPatients = 0;
            this.YTD_amountOfTxDiagnosedForNewPatients = 0;
            this.MTD_prevAmountAcceptedByNewPatients = 0;
            this.MTD_amountAcceptedByNewPatients = 0;
            this.YTD_amountAcceptedByNewPatients = 0;
            this.ActivePatientBaseByFirstVisit = 0;
            this.ActivePatientBaseByLastVisit = 0;
            this.MTD_prevAverageNewPatientPotential = 0;
            this.MTD_averageNewPatientPotential = 0;
            this.YTD_averageNewPatientPotential = 0;
            this.MTD_prevNewPatientsReferredBYPatient = 0;
            this.MTD_newPatientsReferredBYPatient = 0;
            this.YTD_newPatientsReferredBYPatient = 0;
            this.MTD_prevNewPatientsReferredBYDrPerson = 0;
            this.MTD_newPatientsReferredBYDrPerson = 0;
            this.YTD_newPatientsReferredBYDrPerson = 0;
            this.MTD_prevNewPatientsReferredBYMarketing = 0;
            this.MTD_newPatientsReferredBYMarketing = 0;
            this.YTD_newPatientsReferredBYMarketing = 0;
            this.MTD_prevNewPatientsReferredBYAll = 0;
            this.MTD_newPatientsReferredBYAll = 0;
            this.YTD_newPatientsReferredBYAll = 0;
            this.MTD_prevPercentOfTxAccepted = 0;
            this.MTD_percentOfTxAccepted = 0;
            this.YTD_percentOfTxAccepted = 0;
            this.MTD_prevPercentOfNewPatientsReferredBYPatient = 0;
            this.MTD_percentOfNewPatientsReferredBYPatient = 0;
            this.YTD_percentOfNewPatientsReferredBYPatient = 0;
            this.MTD_prevPercentOfNewPatientsReferredBYDrPerson = 0;
            this.MTD_percentOfNewPatientsReferredBYDrPerson = 0;
            this.YTD_percentOfNewPatientsReferredBYDrPerson = 0;
            this.MTD_prevPercentOfNewPatientsReferredBYMarketing = 0;
            this.MTD_percentOfNewPatientsReferredBYMarketing = 0;
            this.YTD_percentOfNewPatientsReferredBYMarketing = 0;
            this.MTD_prevPercentOfNewPatientsReferredBYAll = 0;
            this.MTD_percentOfNewPatientsReferredBYAll = 0;
            this.YTD_percentOfNewPatientsReferredBYAll = 0;
            this.MTD_patientsWithCCVisitWithinVisitSpan = 0;
            this.MTD_percentOfPatientsWithCCVisitWithinVisitSpan = 0;
            this.MTD_prevCCPatientsSeen = 0;
            this.MTD_ccPatientsSeen = 0;
            this.YTD_ccPatientsSeen = 0;
            this.MTD_prevPatientsSeenWithAppt = 0;
            this.MTD_patientsSeenWithAppt = 0;
            this.YTD_patientsSeenWithAppt = 0;
            this.MTD_prevPatientsSeenWithApptPercentOfCCPatientsSeen = 0;
            this.MTD_patientsSeenWithApptPercentOfCCPatientsSeen = 0;
            this.YTD_patientsSeenWithApptPercentOfCCPatientsSeen = 0;
            this.Prior_overduePatientsDueForCC = 0;
            this.MTD_prevPatientsDueForCC = 0;
            this.MTD_patientsDueForCC = 0;
            this.NextMonth_patientsDueForCC = 0;
            this.Prior_overduePatientsDueForCCWithAppt = 0;
            this.MTD_prevPatientsDueForCCWithAppt = 0;
            this.MTD_patientsDueForCCWithAppt = 0;
            this.NextMonth_patientsDueForCCWithAppt = 0;
            this.Prior_overduePatientsDueWithApptPercentOfCCPatientsDue = 0;
            this.MTD_prevPatientsDueWithApptPercentOfCCPatientsDue = 0;
            this.MTD_patientsDueWithApptPercentOfCCPatientsDue = 0;
            this.NextMonth_patientsDueWithApptPercentOfCCPatientsDue = 0;

            m_databaseData = databaseData;

            // Number of months back from the start of the as-of month in which a last visit may
            // fall for the patient to count.
            int numMonthsInVisitSpan = m_databaseData.m_lastVisitMonths;

            // Zero or a negative value would put the cutoff at or after the start of the as-of
            // month, so it is raised to one.
            if (numMonthsInVisitSpan < 1)
            {
                numMonthsInVisitSpan = 1;   // default one month
            }

            // Worked example: an as-of date on the 20th of a month with a span of 3 gives the
            // first of that month, then three months back, so the cutoff is the first of the month
            // three months earlier.
            DateTime ActiveByFirstVisitToThisDate = new DateTime(m_databaseData.m_asOfDate.Year, m_databaseData.m_asOfDate.Month, 1);
            ActiveByFirstVisitToThisDate = ActiveByFirstVisitToThisDate.AddMonths(-numMonthsInVisitSpan);

            // The first-visit list starts at the first day of the year, or at the previous month
            // when that falls in the prior year, so it covers the year-to-date and the
            // previous-month new patients.
            m_UnfilteredActivePatientsByFirstVisit = PatientRecord.GetPatByStatusAndFirstVisit(EPatientStatus.Active,
                m_databaseData.m_firstDayOfPreviousMonth < m_databaseData.m_firstDayOfYear ? m_databaseData.m_firstDayOfPreviousMonth : m_databaseData.m_firstDayOfYear);

            // The last-visit list uses the cutoff computed above, not the year or month boundaries
            // used for the first-visit list.
            m_UnfilteredActivePatientsByLastVisit = PatientRecord.GetPatByStatusAndLastVisit(EPatientStatus.Active,
                ActiveByFirstVisitToThisDate);

            ActivePatientBaseByFirstVisit = m_UnfilteredActivePatientsByFirstVisit.Count;
            // Left at zero here because SetCCPatientData computes it with the billing-type and
            // provider filters applied.
            ActivePatientBaseByLastVisit = 0;
        }

        /// <summary>
        /// Walks the last-visit list once. For each patient passing the billing-type filter, it
        /// loads the pending recalls and sets one flag per bucket from any selected recall. It then
        /// adds each set flag once, so a patient with several recalls in one bucket still counts as
        /// one. Percentages are computed after the loop from the final counts.
        /// </summary>
        public void SetCCPatientData()
        {
            short billingType = 0;

            foreach (PatientRecord patRecord in m_UnfilteredActivePatientsByLastVisit)
            {
                // Reset for each patient so a missing aging record means billing type zero, not
                // the previous patient's type.
                billingType = 0;

                // The billing type is taken from the guarantor's aging record in the shared
                // collection, not from the patient.
                if (m_databaseData.m_agingRecCollection.Contains(patRecord.GuarantorId))
                {
                    billingType = m_databaseData.m_agingRecCollection[patRecord.GuarantorId].BillingType;
                }

                // Patients whose billing type is not selected add to no counter here, not even the
                // active base.
                if (m_databaseData.m_filterOptions.IsBillingTypeSelected(billingType))
                {
                    // Only the active base and the visit-span count, its share, depend on the
                    // provider filter. The other recall counts below apply the billing-type filter
                    // and not the provider filter.
                    if (m_databaseData.m_filterOptions.IsProviderSelected(patRecord.PrimProviderId))
                    {
                        ActivePatientBaseByLastVisit += 1;
                    }

                    // One query per patient; a patient without pending recalls adds nothing to the
                    // recall counters.
                    EntityCollection pendingRecalls = RecallPendingRecord.GetPendingRecallsForPatient(patRecord.PatientId);

                    if (pendingRecalls.Count > 0)
                    {
                        // Per-patient flags: a flag set by any one recall counts the patient once
                        // in that bucket.
                        bool patientWithCCVisitWithinVisitSpan = false;
                        bool prevPatientSeen = false;
                        bool patientSeen = false;
                        bool YTDpatientSeen = false;
                        bool prevPatientSeenWithAppt = false;
                        bool patientSeenWithAppt = false;
                        bool YTDpatientSeenWithAppt = false;
                        bool prior_overduePatientsDueForCC = false;
                        bool prevPatientsDueForCC = false;
                        bool patientsDueForCC = false;
                        bool nextMonth_patientsDueForCC = false;
                        bool prior_overduePatientsDueForCCWithAppt = false;
                        bool prevPatientsDueForCCWithAppt = false;
                        bool patientsDueForCCWithAppt = false;
                        bool nextMonth_patientsDueForCCWithAppt = false;

                        foreach (RecallPendingRecord ccRecord in pendingRecalls)
                        {
                            // Recalls of continuing-care types that are not selected are skipped
                            // entirely.
                            if (IsCCRecordInList(ccRecord))
                            {
                                // The visit-span test is independent of the month buckets below,
                                // so one recall can set it and a month flag.
                                if (ccRecord.PriorWorkDate >= m_databaseData.m_beginningOfCCVisitSpan)
                                {
                                    patientWithCCVisitWithinVisitSpan = true;
                                }

                                // Seen buckets use the prior work date. The previous month is
                                // half-open up to the first of this month, and this month runs
                                // through the as-of date inclusive. The else keeps one recall out
                                // of both, though two recalls can set both.
                                if (ccRecord.PriorWorkDate >= m_databaseData.m_firstDayOfPreviousMonth
                                    && ccRecord.PriorWorkDate < m_databaseData.m_firstDayOfThisMonth)
                                {
                                    prevPatientSeen = true;

                                    if (DoesCCrecHaveAppt(ccRecord))
                                    {
                                        prevPatientSeenWithAppt = true;
                                    }
                                }
                                else if (ccRecord.PriorWorkDate >= m_databaseData.m_firstDayOfThisMonth
                                    && ccRecord.PriorWorkDate <= m_databaseData.m_asOfDate)
                                {
                                    patientSeen = true;

                                    if (DoesCCrecHaveAppt(ccRecord))
                                    {
                                        patientSeenWithAppt = true;
                                    }
                                }

                                // The year-to-date test is separate from the monthly ones, so a
                                // visit this month also counts here. In the first month of the
                                // year, a previous-month visit falls before the first day of the
                                // year and counts only in MTD_prev.
                                if (ccRecord.PriorWorkDate >= m_databaseData.m_firstDayOfYear
                                    && ccRecord.PriorWorkDate <= m_databaseData.m_asOfDate)
                                {
                                    YTDpatientSeen = true;

                                    if (DoesCCrecHaveAppt(ccRecord))
                                    {
                                        YTDpatientSeenWithAppt = true;
                                    }
                                }

                                // For one recall the else chain picks at most one due bucket, but
                                // a patient with recalls in several buckets is counted in each.
                                // Due dates after the last day of next month fall in no bucket.
                                if (ccRecord.DueDate < m_databaseData.m_firstDayOfPreviousMonth)
                                {
                                    prior_overduePatientsDueForCC = true;

                                    if (DoesCCrecHaveAppt(ccRecord))
                                    {
                                        prior_overduePatientsDueForCCWithAppt = true;
                                    }
                                }
                                else if (ccRecord.DueDate >= m_databaseData.m_firstDayOfPreviousMonth
                                    && ccRecord.DueDate < m_databaseData.m_firstDayOfThisMonth)
                                {
                                    prevPatientsDueForCC = true;

                                    if (DoesCCrecHaveAppt(ccRecord))
                                    {
                                        prevPatientsDueForCCWithAppt = true;
                                    }
                                }
                                else if (ccRecord.DueDate >= m_databaseData.m_firstDayOfThisMonth
                                    && ccRecord.DueDate < m_databaseData.m_firstDayOfNextMonth)
                                {
                                    patientsDueForCC = true;

                                    if (DoesCCrecHaveAppt(ccRecord))
                                    {
                                        patientsDueForCCWithAppt = true;
                                    }
                                }
                                else if (ccRecord.DueDate >= m_databaseData.m_firstDayOfNextMonth
                                    && ccRecord.DueDate <= m_databaseData.m_lastDayOfNextMonth)
                                {
                                    nextMonth_patientsDueForCC = true;

                                    if (DoesCCrecHaveAppt(ccRecord))
                                    {
                                        nextMonth_patientsDueForCCWithAppt = true;
                                    }
                                }
                            }
                        }

                        if (patientWithCCVisitWithinVisitSpan
                            && m_databaseData.m_filterOptions.IsProviderSelected(patRecord.PrimProviderId))
                        {
                            MTD_patientsWithCCVisitWithinVisitSpan += 1;
                        }

                        if (prevPatientSeen)
                        {
                            MTD_prevCCPatientsSeen += 1;
                        }

                        if (patientSeen)
                        {
                            MTD_ccPatientsSeen += 1;
                        }

                        if (YTDpatientSeen)
                        {
                            YTD_ccPatientsSeen += 1;
                        }

                        if (prevPatientSeenWithAppt)
                        {
                            MTD_prevPatientsSeenWithAppt += 1;
                        }

                        if (patientSeenWithAppt)
                        {
                            MTD_patientsSeenWithAppt += 1;
                        }

                        if (YTDpatientSeenWithAppt)
                        {
                            YTD_patientsSeenWithAppt += 1;
                        }

                        if (prior_overduePatientsDueForCC)
                        {
                            Prior_overduePatientsDueForCC += 1;
                        }

                        if (prevPatientsDueForCC)
                        {
                            MTD_prevPatientsDueForCC += 1;
                        }

                        if (patientsDueForCC)
                        {
                            MTD_patientsDueForCC += 1;
                        }

                        if (nextMonth_patientsDueForCC)
                        {
                            NextMonth_patientsDueForCC += 1;
                        }

                        if (prior_overduePatientsDueForCCWithAppt)
                        {
                            Prior_overduePatientsDueForCCWithAppt += 1;
                        }

                        if (prevPatientsDueForCCWithAppt)
                        {
                            MTD_prevPatientsDueForCCWithAppt += 1;
                        }

                        if (patientsDueForCCWithAppt)
                        {
                            MTD_patientsDueForCCWithAppt += 1;
                        }

                        if (nextMonth_patientsDueForCCWithAppt)
                        {
                            NextMonth_patientsDueForCCWithAppt += 1;
                        }
                    }
                }
            }

            // The span percentage is measured against the active base; both are filtered by
            // provider.
            MTD_percentOfPatientsWithCCVisitWithinVisitSpan = m_databaseData.GetPercentFromValues(
                MTD_patientsWithCCVisitWithinVisitSpan, ActivePatientBaseByLastVisit);

            // Each percentage takes the with-appointment count first and the count for the same
            // bucket second; the result for a zero base is whatever GetPercentFromValues returns.
            MTD_prevPatientsSeenWithApptPercentOfCCPatientsSeen = m_databaseData.GetPercentFromValues(
                MTD_prevPatientsSeenWithAppt, MTD_prevCCPatientsSeen);
            MTD_patientsSeenWithApptPercentOfCCPatientsSeen = m_databaseData.GetPercentFromValues(
                MTD_patientsSeenWithAppt, MTD_ccPatientsSeen);
            YTD_patientsSeenWithApptPercentOfCCPatientsSeen = m_databaseData.GetPercentFromValues(
                YTD_patientsSeenWithAppt, YTD_ccPatientsSeen);
            Prior_overduePatientsDueWithApptPercentOfCCPatientsDue = m_databaseData.GetPercentFromValues(
                Prior_overduePatientsDueForCCWithAppt, Prior_overduePatientsDueForCC);
            MTD_prevPatientsDueWithApptPercentOfCCPatientsDue = m_databaseData.GetPercentFromValues(
                MTD_prevPatientsDueForCCWithAppt, MTD_prevPatientsDueForCC);
            MTD_patientsDueWithApptPercentOfCCPatientsDue = m_databaseData.GetPercentFromValues(
                MTD_patientsDueForCCWithAppt, MTD_patientsDueForCC);
            NextMonth_patientsDueWithApptPercentOfCCPatientsDue = m_databaseData.GetPercentFromValues(
                NextMonth_patientsDueForCCWithAppt, NextMonth_patientsDueForCC);
        }

        /// <summary>
        /// Returns true for every recall when all continuing-care types are selected. Otherwise it
        /// scans the selected array and stops at the first match, so an empty array gives false.
        /// </summary>
        private bool IsCCRecordInList(RecallPendingRecord ccRecord)
        {
            bool ccRecordInList = false;

            if (m_databaseData.m_filterOptions.AllContinuingCareTypes)
            {
                ccRecordInList = true;
            }
            else
            {
                int tempCount = 0;

                for (tempCount = 0; tempCount < m_databaseData.m_contCareTypesSelected.Length && !ccRecordInList;
                    tempCount++)
                {
                    // Matched by RecallId against the selected type values.
                    if (ccRecord.RecallId == m_databaseData.m_contCareTypesSelected[tempCount])
                    {
                        ccRecordInList = true;
                    }
                }
            }

            return ccRecordInList;
        }

        /// <summary>
        /// An appointment counts only when AppointmentId is nonzero and the loaded appointment
        /// falls on or after the as-of day. Comparing the Date parts drops the time of day; an
        /// appointment before the as-of day gives false.
        /// </summary>
        private bool DoesCCrecHaveAppt(RecallPendingRecord ccRecord)
        {
            bool doesCCrecHaveAppt = false;

            if (ccRecord.AppointmentId != 0)
            {
                // The appointment is loaded on each call, so a recall tested for seen, YTD and due
                // buckets loads it up to three times.
                ApptRecord tempAppt = new ApptRecord(ccRecord.AppointmentId);

                if (tempAppt != null)
                {
                    if (tempAppt.Date.Date >= m_databaseData.m_asOfDate.Date)
                    {
                        doesCCrecHaveAppt = true;
                    }
                }
            }

            return doesCCrecHaveAppt;
        }

        /// <summary>
        /// Walks every active patient whose first visit is on or after the first day of the year,
        /// or of the previous month when that is earlier.
        /// New-patient counts and referral counts go to the patient's primary provider, and only
        /// when that provider passes the dentist filter.
        /// </summary>
        public void SetNumActivePatientBase(AgingRecordCollection agingRecCollection)
        {
            short billingType = 0;
            ProviderData provider = null;

            foreach (PatientRecord patRecord in m_UnfilteredActivePatientsByFirstVisit)
            {
                // Runs for every patient on the list, before and apart from the dentist filter
                // below. It applies its own billing-type filter and per-record provider filter;
                // its result lies in the provider totals it updates, and its return value is not
                // used.
                GetAmountOfTxDiagnosedForPatient(patRecord, agingRecCollection);

                // The dentist filter on the primary provider gates the new-patient counts and all
                // referral counts for this patient.
                if (m_databaseData.m_filterOptions.IsDentistSelected(patRecord.PrimProviderId))
                {
                    // Counts go to the primary provider's entry, looked up in the shared provider
                    // collection.
                    provider = m_databaseData.m_allProviders.m_providerCollection[patRecord.PrimProviderId];

                    billingType = 0;

                    if (agingRecCollection.Contains(patRecord.GuarantorId))
                    {
                        billingType = agingRecCollection[patRecord.GuarantorId].BillingType;
                    }

                    // Only the new-patient counts sit under the billing-type filter; the referral
                    // counting below runs for any billing type.
                    if (m_databaseData.m_filterOptions.IsBillingTypeSelected(billingType))
                    {
                        // The previous month is half-open, and this month ends at the as-of date
                        // inclusive. The year-to-date test below is separate, so a patient may
                        // count in one monthly bucket and in YTD.
                        if (patRecord.FirstVisit >= m_databaseData.m_firstDayOfPreviousMonth
                            && patRecord.FirstVisit < m_databaseData.m_firstDayOfThisMonth)
                        {
                            MTD_prevNewPatients += 1;
                            // Each office-wide new-patient count is matched by the same increment
                            // on the primary provider.
                            provider.MTD_prevProviderNewPatients += 1;
                        }
                        else if (patRecord.FirstVisit >= m_databaseData.m_firstDayOfThisMonth
                            && patRecord.FirstVisit <= m_databaseData.m_asOfDate)
                        {
                            MTD_newPatients += 1;
                            provider.MTD_providerNewPatients += 1;
                        }

                        if (patRecord.FirstVisit >= m_databaseData.m_firstDayOfYear
                            && patRecord.FirstVisit <= m_databaseData.m_asOfDate)
                        {
                            YTD_newPatients += 1;
                            provider.YTD_providerNewPatients += 1;
                        }
                    }

                    // referredToPat lets BYAll count a patient at most once per period when both a
                    // patient referral and a DrOther referral match.
                    bool referredToPat = false;
                    bool isReferralRecord = false;

                    // The patient's dentist-type referral acts are loaded once and reused for
                    // every period and referral type below.
                    Dtx.Persist.EntityCollection ReferralByActs = ReferralActsRec.LoadAllForPatientByType(patRecord.PatientId, Dtx.Common.Referral.EProviderReferralType.Dentist);

                    // Monthly referral counts use the same previous-month and this-month bounds as
                    // the new-patient counts. Patient referrals are checked first, so they take
                    // the BYAll count when both types match.
                    if (patRecord.FirstVisit >= m_databaseData.m_firstDayOfPreviousMonth
                            && patRecord.FirstVisit < m_databaseData.m_firstDayOfThisMonth)
                    {

                        //added for Referrals
                        if (ReferralByActInCollection(ReferralByActs, patRecord.FirstVisit, EReferralType.Patient, out isReferralRecord))
                        {
                            provider.MTD_prevProviderNewPatientsReferredBYPatient++;
                            provider.MTD_prevProviderNewPatientsReferredBYAll++;
                            referredToPat = true;

                        }

                        // Worked example: a Patient act and a DrOther act both fall on the
                        // first-visit date, and the DrOther referral is a person. BYPatient,
                        // BYDrOther and BYDrPerson each rise by one, while BYAll rises once, not
                        // twice.
                        if (ReferralByActInCollection(ReferralByActs, patRecord.FirstVisit, EReferralType.DrOther, out isReferralRecord))
                        {
                            provider.MTD_prevProviderNewPatientsReferredBYDrOther++;

                            if (!referredToPat) //Will only count in this referral on if the patient was not referred in by the pt...there could be a case where both pt and drOther referred in the new pat
                            {
                                provider.MTD_prevProviderNewPatientsReferredBYAll++;
                                referredToPat = true;
                            }

                            // isReferralRecord is the out value of the DrOther lookup just made,
                            // so it splits DrOther referrals into DrPerson and Marketing.
                            if (isReferralRecord)
                            {
                                provider.MTD_prevProviderNewPatientsReferredBYDrPerson++;

                            }
                            else
                            {
                                provider.MTD_prevProviderNewPatientsReferredBYMarketing++;

                            }
                        }

                    }
                    else if (patRecord.FirstVisit >= m_databaseData.m_firstDayOfThisMonth
                        && patRecord.FirstVisit <= m_databaseData.m_asOfDate)
                    {

                        //added for Referrals
                        if (ReferralByActInCollection(ReferralByActs, patRecord.FirstVisit, EReferralType.Patient, out isReferralRecord))
                        {
                            provider.MTD_providerNewPatientsReferredBYPatient++;
                            provider.MTD_providerNewPatientsReferredBYAll++;
                            referredToPat = true;
                        }

                        if (ReferralByActInCollection(ReferralByActs, patRecord.FirstVisit, EReferralType.DrOther, out isReferralRecord))
                        {
                            provider.MTD_providerNewPatientsReferredBYDrOther++;

                            if (!referredToPat) //Will only count in this referral on if the patient was not referred in by the pt...there could be a case where both pt and drOther referred in the new pat
                            {
                                provider.MTD_providerNewPatientsReferredBYAll++;
                                referredToPat = true;
                            }


                            if (isReferralRecord)
                            {
                                provider.MTD_providerNewPatientsReferredBYDrPerson++;

                            }
                            else
                            {
                                provider.MTD_providerNewPatientsReferredBYMarketing++;

                            }
                        }

                    }

                    // Reset so the year-to-date BYAll count is decided afresh. Without it, a
                    // patient already counted in a monthly bucket would never reach
                    // YTD_providerNewPatientsReferredBYAll.
                    referredToPat = false;

                    // Same Patient-then-DrOther order as the monthly block, applied to the range
                    // from the first of the year to the as-of date.
                    if (patRecord.FirstVisit >= m_databaseData.m_firstDayOfYear
                        && patRecord.FirstVisit <= m_databaseData.m_asOfDate)
                    {

                        //added for Referrals
                        if (ReferralByActInCollection(ReferralByActs, patRecord.FirstVisit, EReferralType.Patient, out isReferralRecord))
                        {

                            provider.YTD_providerNewPatientsReferredBYPatient++;
                            provider.YTD_providerNewPatientsReferredBYAll++;
                            referredToPat = true;

                        }

                        if (ReferralByActInCollection(ReferralByActs, patRecord.FirstVisit, EReferralType.DrOther, out isReferralRecord))
                        {
                            provider.YTD_providerNewPatientsReferredBYDrOther++;

                            if (!referredToPat) //Will only count in this referral on if the patient was not referred in by the pt...there could be a case where both pt and drOther referred in the new pat
                            {
                                provider.YTD_providerNewPatientsReferredBYAll++;
                                referredToPat = true;
                            }

                            if (isReferralRecord)
                            {
                                provider.YTD_providerNewPatientsReferredBYDrPerson++;

                            }
                            else
                            {
                                provider.YTD_providerNewPatientsReferredBYMarketing++;

                            }


                        }
                    }

                }
            }
        }

        //Find the bill with the appropriate referral, if the act date and first visit date match and it is in the collection, it is a referral record, otherwise it is not.

        private bool ReferralByActInCollection(Dtx.Persist.EntityCollection ReferralByActs, DateTime FirstVisitDate, EReferralType refType, out bool byPerson)
        {
            // Scans acts in collection order and stops at the first act matching both date and
            // type; an empty collection returns false with byPerson false.
            bool found = false;
            // byPerson is set from the first act that matches both the date and the type, so
            // callers should read it only when the method returns true.
            byPerson = false;

            int index = 0;

            ReferralActsRec isInCollection = null;

            for (index = 0; index < ReferralByActs.Count && !found; index++)
            {
                isInCollection = (ReferralActsRec)ReferralByActs[index];

                // This is exact DateTime equality, so any time-of-day difference between the act
                // date and the first visit means no match. An act of another type is passed over.
                if (isInCollection.RefActDate == FirstVisitDate && isInCollection.ByType == refType)
                {
                    found = true;

                    // Check to see if it's a referral record.
                    ReferralRec referralRecord = new ReferralRec(isInCollection.ReferralId);
                    // The referral is loaded by the ReferralId of the matched act, and byPerson is
                    // true only when its NonPersonFlag is False.
                    if (referralRecord.NonPersonFlag == EBooleanType.False)
                        byPerson = true;
                }
            }

            // Check to see if the type matches.
            if (found && isInCollection.ByType != refType)
                found = false;

            return found;
        }

        /// <summary>
        /// Adds this patient's first-visit treatment amounts to provider totals. Treatment records
        /// selected by patient and first-visit date count as diagnosed, and also as accepted when
        /// their case has a status record. Completed procedures tied to the first visit count as
        /// both diagnosed and accepted.
        /// </summary>
        private decimal GetAmountOfTxDiagnosedForPatient(PatientRecord patRecord, AgingRecordCollection agingRecCollection)
        {
            decimal diagnosedAmountForPatient = 0;
            ProviderData provider = null;

            short billingType = 0;

            if (agingRecCollection.Contains(patRecord.GuarantorId))
            {
                billingType = agingRecCollection[patRecord.GuarantorId].BillingType;
            }

            // The billing type comes from the aging collection passed in and is zero when the
            // guarantor has no record; it gates both record sets below.
            if (m_databaseData.m_filterOptions.IsBillingTypeSelected(billingType))
            {
                EntityCollection procTxRecs = ProcTxRecord.SelectByPatIdAndDate(patRecord.PatientId, patRecord.FirstVisit);

                foreach (ProcTxRecord procTxRec in procTxRecs)
                {
                    // Dissolved chart entries are skipped. The provider filter is checked against
                    // the record's own provider, which may differ from the patient's primary
                    // provider.
                    if (procTxRec.ChartStatus != (short)ENoteChartStatus.Dissolved &&
                        m_databaseData.m_filterOptions.IsProviderSelected(procTxRec.ProviderId))
                    {
                        // Amounts go to the provider named on the record, not to the patient's
                        // primary provider.
                        provider = m_databaseData.m_allProviders.m_providerCollection[procTxRec.ProviderId];

                        PutTxRecordInDiagnosedProviderTotals(procTxRec, provider);

                        // Accepted totals need a case-status record for the record's TxCaseId, as
                        // reported by DatabaseData.
                        if (m_databaseData.IsTxCaseStatusRecordFound(procTxRec.TxCaseId))
                        {
                            PutTxRecordInAcceptedProviderTotals(procTxRec, provider);
                        }
                    }
                }

                // Completed procedures for the patient are selected through this query using the
                // first-visit date.
                EntityCollection compProcRecs = CompletedProcedureRecord.SelectByPatIDAndGreaterThanCreateDate(
                    patRecord.PatientId, patRecord.FirstVisit);

                foreach (CompletedProcedureRecord compProcRec in compProcRecs)
                {
                    if (m_databaseData.m_filterOptions.IsProviderSelected(compProcRec.ProviderId))
                    {
                        provider = m_databaseData.m_allProviders.m_providerCollection[compProcRec.ProviderId];

                        // Two cases add to diagnosed totals. One is a TpDate later than EarlyDate
                        // and equal to the first visit. The other is a procedure dated on the
                        // first visit with a TpDate before EarlyDate. A TpDate equal to EarlyDate
                        // adds nothing.
                        if (compProcRec.TpDate > m_databaseData.EarlyDate
                            && compProcRec.TpDate == patRecord.FirstVisit)
                        {
                            PutAmountDiagnosedInProviderTotals(compProcRec, provider);
                        }
                        else if (compProcRec.Date == patRecord.FirstVisit && compProcRec.TpDate < m_databaseData.EarlyDate)
                        {
                            PutAmountDiagnosedInProviderTotalsForNonTx(compProcRec, provider);
                        }

                        // These are the same tests as above, so every procedure added to diagnosed
                        // totals is added to accepted totals through the matching branch.
                        if (compProcRec.TpDate > m_databaseData.EarlyDate
                            && compProcRec.TpDate == patRecord.FirstVisit)
                        {
                            PutAmountAcceptedInProviderTotals(compProcRec, provider);
                        }
                        else if (compProcRec.Date == patRecord.FirstVisit && compProcRec.TpDate < m_databaseData.EarlyDate)
                        {
                            PutAmountAcceptedInProviderTotalsForNonTx(compProcRec, provider);
                        }
                    }
                }
            }

            return diagnosedAmountForPatient;
        }

        /// <summary>
        /// Buckets by the record's own date, not the first visit. The previous month is half-open,
        /// this month ends at the as-of date, and year-to-date is tested separately, so one record
        /// may add to a monthly total and the YTD total.
        /// </summary>
        private void PutTxRecordInDiagnosedProviderTotals(ProcTxRecord procTxRec, ProviderData provider)
        {
            if (procTxRec.Date >= m_databaseData.m_firstDayOfPreviousMonth
                && procTxRec.Date < m_databaseData.m_firstDayOfThisMonth)
            {
                provider.MTD_prevProviderAmountOfTxDiagnosedForNewPatients += procTxRec.Amount;
            }
            else if (procTxRec.Date >= m_databaseData.m_firstDayOfThisMonth
                && procTxRec.Date <= m_databaseData.m_asOfDate)
            {
                provider.MTD_providerAmountOfTxDiagnosedForNewPatients += procTxRec.Amount;
            }

            if (procTxRec.Date >= m_databaseData.m_firstDayOfYear && procTxRec.Date <= m_databaseData.m_asOfDate)
            {
                provider.YTD_providerAmountOfTxDiagnosedForNewPatients += procTxRec.Amount;
            }
        }

        /// <summary>
        /// Uses the same ranges as the treatment-record version. The two monthly tests are separate
        /// ifs, but their ranges do not overlap, so a record adds to at most one of them.
        /// </summary>
        private void PutAmountDiagnosedInProviderTotals(CompletedProcedureRecord compProcRec, ProviderData provider)
        {
            if (compProcRec.Date >= m_databaseData.m_firstDayOfPreviousMonth
                && compProcRec.Date < m_databaseData.m_firstDayOfThisMonth)
            {
                provider.MTD_prevProviderAmountOfTxDiagnosedForNewPatients += compProcRec.Amount;
            }
            if (compProcRec.Date >= m_databaseData.m_firstDayOfThisMonth
                && compProcRec.Date <= m_databaseData.m_asOfDate)
            {
                provider.MTD_providerAmountOfTxDiagnosedForNewPatients += compProcRec.Amount;
            }

            if (compProcRec.Date >= m_databaseData.m_firstDayOfYear && compProcRec.Date <= m_databaseData.m_asOfDate)
            {
                provider.YTD_providerAmountOfTxDiagnosedForNewPatients += compProcRec.Amount;
            }
        }

        /// <summary>
        /// Same bucketing as PutAmountDiagnosedInProviderTotals, used for procedures dated on the
        /// first visit whose TpDate is before EarlyDate.
        /// </summary>
        private void PutAmountDiagnosedInProviderTotalsForNonTx(CompletedProcedureRecord compProcRec, ProviderData provider)
        {
            if (compProcRec.Date >= m_databaseData.m_firstDayOfPreviousMonth
                && compProcRec.Date < m_databaseData.m_firstDayOfThisMonth)
            {
                provider.MTD_prevProviderAmountOfTxDiagnosedForNewPatients += compProcRec.Amount;
            }
            if (compProcRec.Date >= m_databaseData.m_firstDayOfThisMonth
                && compProcRec.Date <= m_databaseData.m_asOfDate)
            {
                provider.MTD_providerAmountOfTxDiagnosedForNewPatients += compProcRec.Amount;
            }

            if (compProcRec.Date >= m_databaseData.m_firstDayOfYear && compProcRec.Date <= m_databaseData.m_asOfDate)
            {
                provider.YTD_providerAmountOfTxDiagnosedForNewPatients += compProcRec.Amount;
            }
        }

        /// <summary>
        /// Accepted totals for treatment records, with the same date buckets as the diagnosed
        /// version; it is called only for records whose case has a status record.
        /// </summary>
        private void PutTxRecordInAcceptedProviderTotals(ProcTxRecord procTxRec, ProviderData provider)
        {
            if (procTxRec.Date >= m_databaseData.m_firstDayOfPreviousMonth
                && procTxRec.Date < m_databaseData.m_firstDayOfThisMonth)
            {
                provider.MTD_prevProviderAmountAcceptedByNewPatients += procTxRec.Amount;
            }
            else if (procTxRec.Date >= m_databaseData.m_firstDayOfThisMonth
                && procTxRec.Date <= m_databaseData.m_asOfDate)
            {
                provider.MTD_providerAmountAcceptedByNewPatients += procTxRec.Amount;
            }

            if (procTxRec.Date >= m_databaseData.m_firstDayOfYear && procTxRec.Date <= m_databaseData.m_asOfDate)
            {
                provider.YTD_providerAmountAcceptedByNewPatients += procTxRec.Amount;
            }
        }

        /// <summary>
        /// Accepted side of PutAmountDiagnosedInProviderTotals, called for the same procedures, so
        /// accepted and diagnosed amounts from these procedures are equal.
        /// </summary>
        private void PutAmountAcceptedInProviderTotals(CompletedProcedureRecord compProcRec, ProviderData provider)
        {
            if (compProcRec.Date >= m_databaseData.m_firstDayOfPreviousMonth
                && compProcRec.Date < m_databaseData.m_firstDayOfThisMonth)
            {
                provider.MTD_prevProviderAmountAcceptedByNewPatients += compProcRec.Amount;
            }
            if (compProcRec.Date >= m_databaseData.m_firstDayOfThisMonth
                && compProcRec.Date <= m_databaseData.m_asOfDate)
            {
                provider.MTD_providerAmountAcceptedByNewPatients += compProcRec.Amount;
            }

            if (compProcRec.Date >= m_databaseData.m_firstDayOfYear && compProcRec.Date <= m_databaseData.m_asOfDate)
            {
                provider.YTD_providerAmountAcceptedByNewPatients += compProcRec.Amount;
            }
        }

        /// <summary>
        /// Accepted side for procedures dated on the first visit with a TpDate before EarlyDate. In
        /// the first month of the year, a previous-month date adds to MTD_prev but not to YTD,
        /// since it falls before the first day of the year.
        /// </summary>
        private void PutAmountAcceptedInProviderTotalsForNonTx(CompletedProcedureRecord compProcRec, ProviderData provider)
        {
            if (compProcRec.Date >= m_databaseData.m_firstDayOfPreviousMonth
                && compProcRec.Date < m_databaseData.m_firstDayOfThisMonth)
            {
                provider.MTD_prevProviderAmountAcceptedByNewPatients += compProcRec.Amount;
            }
            if (compProcRec.Date >= m_databaseData.m_firstDayOfThisMonth
                && compProcRec.Date <= m_databaseData.m_asOfDate)
            {
                provider.MTD_providerAmountAcceptedByNewPatients += compProcRec.Amount;
            }

            if (compProcRec.Date >= m_databaseData.m_firstDayOfYear && compProcRec.Date <= m_databaseData.m_asOfDate)
            {
                provider.YTD_providerAmountAcceptedByNewPatients += compProcRec.Amount;
            }
        }
    }
}
