/*
 * Collects one provider's figures for four periods: the previous month, the current month through
 * the as-of date, the next month, and the year to date. The constructor zeroes every figure and
 * builds a ProviderSchedule from the appointment data; available time, scheduled time and
 * broken-appointment values are read straight from that schedule. Production arrives one dated
 * amount at a time through AddProductionAmount, which sorts each amount into its period.
 * CalculateProviderData and CalculateProductionPercents then derive averages, unfilled hours and
 * shares, so they must run after all amounts are added. ProviderDataCollection indexes the
 * resulting objects by provider id.
 */
using System;
using System.Collections.ObjectModel;
using Dtx.PORep.Practice;
using PracticeAdvisorUtils;
using PracticeAdvisor;

namespace RptPracticeDiagnostic
{
    /// <summary>
    /// Per-provider report row. Production-derived values are computed here, schedule values are
    /// read through, and the publicly settable figures are left for outside code to fill.
    /// </summary>
    public class ProviderData
    {
        /// <summary>
        /// Supplies ProviderId, Name_FML and Class; IsProvider and the collection key both depend
        /// on its ProviderId.
        /// </summary>
        private ProviderRecord m_providerRecord;
        /// <summary>
        /// Created only by LoadProviderSchedule and only when a record was given. It is the source
        /// of every read-through schedule property and of PreviousMonthDate, which
        /// AddProductionAmount uses for the previous-month bucket.
        /// </summary>
        private ProviderSchedule m_provSchedule;
        private PracticeSchedule m_practiceSchedule;
        /// <summary>
        /// Supplies the date bounds used to sort production: first day of this month, as-of date,
        /// first day of next month, and first day of the year.
        /// </summary>
        private DatabaseData m_databaseData;

        //--Increase encapsulation ---------------------------------
        #region -- Encapsulation --
        public decimal MTD_prevProviderProduction { get; private set; }
        public decimal MTD_providerProduction { get; private set; }
        public decimal Next_providerProduction { get; private set; }
        public decimal YTD_providerProduction { get; private set; }
        public decimal MTD_prevProviderAverageDailyProduction { get; private set; }
        public decimal MTD_providerAverageDailyProduction { get; private set; }
        public decimal YTD_providerAverageDailyProduction { get; private set; }
        public decimal MTD_prevProviderAverageHourlyProduction { get; private set; }
        public decimal MTD_providerAverageHourlyProduction { get; private set; }
        public decimal Next_providerAverageHourlyProduction { get; private set; }
        public decimal YTD_providerAverageHourlyProduction { get; private set; }
        public decimal MTD_prevProviderUnfilledHours { get; private set; }
        public decimal MTD_providerUnfilledHours { get; private set; }
        public decimal Next_providerUnfilledHours { get; private set; }
        public decimal YTD_providerUnfilledHours { get; private set; }
        /// <summary>
        /// New-patient counts are whole numbers, unlike the decimal figures around them.
        /// </summary>
        public int MTD_prevProviderNewPatients { get; set; }
        public int MTD_providerNewPatients { get; set; }
        public int YTD_providerNewPatients { get; set; }
        public decimal MTD_prevProviderAmountOfTxDiagnosedForNewPatients { get; set; }
        public decimal MTD_providerAmountOfTxDiagnosedForNewPatients { get; set; }
        public decimal YTD_providerAmountOfTxDiagnosedForNewPatients { get; set; }
        public decimal MTD_prevProviderAmountAcceptedByNewPatients { get; set; }
        public decimal MTD_providerAmountAcceptedByNewPatients { get; set; }
        public decimal YTD_providerAmountAcceptedByNewPatients { get; set; }
        public decimal MTD_prevProviderNewPatientsReferredBYPatient { get; set; }
        public decimal MTD_providerNewPatientsReferredBYPatient { get; set; }
        public decimal YTD_providerNewPatientsReferredBYPatient { get; set; }
        public decimal MTD_prevProviderNewPatientsReferredBYDrOther { get; set; }
        public decimal MTD_providerNewPatientsReferredBYDrOther { get; set; }
        public decimal YTD_providerNewPatientsReferredBYDrOther { get; set; }
        public decimal MTD_prevProviderNewPatientsReferredBYDrPerson { get; set; }
        public decimal MTD_providerNewPatientsReferredBYDrPerson { get; set; }
        public decimal YTD_providerNewPatientsReferredBYDrPerson { get; set; }
        public decimal MTD_prevProviderNewPatientsReferredBYMarketing { get; set; }
        public decimal MTD_providerNewPatientsReferredBYMarketing { get; set; }
        public decimal YTD_providerNewPatientsReferredBYMarketing { get; set; }
        public decimal MTD_prevProviderNewPatientsReferredBYAll { get; set; }
        public decimal MTD_providerNewPatientsReferredBYAll { get; set; }
        public decimal YTD_providerNewPatientsReferredBYAll { get; set; }
        public decimal MTD_prevProviderBrokenApptRevenueLost { get; set; }
        public decimal MTD_providerBrokenApptRevenueLost { get; set; }
        public decimal Next_providerBrokenApptRevenueLost { get; set; }
        public decimal YTD_providerBrokenApptRevenueLost { get; set; }
        public decimal MTD_prevProviderPercentOfNewPatients { get; set; }
        public decimal MTD_providerPercentOfNewPatients { get; set; }
        public decimal YTD_providerPercentOfNewPatients { get; set; }
        public decimal MTD_prevProviderPercentOfTxDiagnosedForNewPatients { get; set; }
        public decimal MTD_providerPercentOfTxDiagnosedForNewPatients { get; set; }
        public decimal YTD_providerPercentOfTxDiagnosedForNewPatients { get; set; }
        public decimal MTD_prevProviderPercentAcceptedByNewPatients { get; set; }
        public decimal MTD_providerPercentAcceptedByNewPatients { get; set; }
        public decimal YTD_providerPercentAcceptedByNewPatients { get; set; }
        /// <summary>
        /// Filled by CalculateProductionPercents as a plain ratio, neither multiplied by 100 nor
        /// rounded; for example, 2,500 out of a group total of 10,000 is stored as 0.25.
        /// </summary>
        public decimal MTD_prevProviderProductionPercentOfMTD_prevTotalProviderProduction { get; set; }
        public decimal MTD_providerProductionPercentOfMTD_totalProviderProduction { get; set; }
        public decimal YTD_providerProductionPercentOfYTD_totalProviderProduction { get; set; }
        public decimal MTD_prevProviderAverageNewPatientPotential { get; set; }
        public decimal MTD_providerAverageNewPatientPotential { get; set; }
        public decimal YTD_providerAverageNewPatientPotential { get; set; }
        public decimal MTD_prevProviderPercentAverageNewPatientPotential { get; set; }
        public decimal MTD_providerPercentAverageNewPatientPotential { get; set; }
        public decimal YTD_providerPercentAverageNewPatientPotential { get; set; }
        public decimal MTD_prevProviderPercentOfNewPatientsReferredBYPatient { get; set; }
        public decimal MTD_providerPercentOfNewPatientsReferredBYPatient { get; set; }
        public decimal YTD_providerPercentOfNewPatientsReferredBYPatient { get; set; }
        public decimal MTD_prevProviderPercentOfNewPatientsReferredBYDrOther { get; set; }
        public decimal MTD_providerPercentOfNewPatientsReferredBYDrOther { get; set; }
        public decimal YTD_providerPercentOfNewPatientsReferredBYDrOther { get; set; }
        public decimal MTD_prevProviderPercentOfNewPatientsReferredBYAll { get; set; }
        public decimal MTD_providerPercentOfNewPatientsReferredBYAll { get; set; }
        public decimal YTD_providerPercentOfNewPatientsReferredBYAll { get; set; }
        public decimal MTD_prevProviderScheduledTimePercentOfTotalScheduled { get; set; }
        public decimal MTD_providerScheduledTimePercentOfTotalScheduled { get; set; }
        public decimal Next_providerScheduledTimePercentOfTotalScheduled { get; set; }
        public decimal YTD_providerScheduledTimePercentOfTotalScheduled { get; set; }
        public decimal MTD_prevProviderBrokenApptsPercentOfTotalBrokenAppts { get; set; }
        public decimal MTD_providerBrokenApptsPercentOfTotalBrokenAppts { get; set; }
        public decimal Next_providerBrokenApptsPercentOfTotalBrokenAppts { get; set; }
        public decimal YTD_providerBrokenApptsPercentOfTotalBrokenAppts { get; set; }
        public decimal MTD_prevProviderBrokenApptPercentOfScheduled { get; set; }
        public decimal MTD_providerBrokenApptPercentOfScheduled { get; set; }
        public decimal Next_providerBrokenApptPercentOfScheduled { get; set; }
        public decimal YTD_providerBrokenApptPercentOfScheduled { get; set; }
        public decimal MTD_prevProviderBrokenApptRevenueLostPercentOfTotalRevenueLost { get; set; }
        public decimal MTD_providerBrokenApptRevenueLostPercentOfTotalRevenueLost { get; set; }
        public decimal Next_providerBrokenApptRevenueLostPercentOfTotalRevenueLost { get; set; }
        public decimal YTD_providerBrokenApptRevenueLostPercentOfTotalRevenueLost { get; set; }
        public decimal MTD_prevValueOfProviderUnfilledHours { get; set; }
        public decimal MTD_valueOfProviderUnfilledHours { get; set; }
        public decimal Next_valueOfProviderUnfilledHours { get; set; }
        public decimal YTD_valueOfProviderUnfilledHours { get; set; }
        public decimal MTD_PrevValueOfProviderUnfilledHoursPercentOfTotalUnfilledHours { get; set; }
        public decimal MTD_valueOfProviderUnfilledHoursPercentOfTotalUnfilledHours { get; set; }
        public decimal Next_valueOfProviderUnfilledHoursPercentOfTotalUnfilledHours { get; set; }
        public decimal YTD_valueOfProviderUnfilledHoursPercentOfTotalUnfilledHours { get; set; }

        /// <summary>
        /// Taken from the constructor argument, not from the record's Class. It decides whether
        /// CalculateProductionPercents divides by dentist totals or hygienist totals.
        /// </summary>
        public bool ProviderIsDentist { get; private set; }
        #endregion
        //--Increase encapsulation ---------------------------------        


        public ProviderData( PracticeSchedule practiceSchedule,
                             DatabaseData databaseData,
                             ProviderRecord record,
                             AppointmentData apptData,
                                bool isDentist)
        {
            // The database data and record must be stored before LoadProviderSchedule runs,
            // because that method reads both fields.
            m_databaseData = databaseData;
            m_providerRecord = record;
            
            m_practiceSchedule = practiceSchedule;

            // Every figure starts at zero. The production totals are running sums in
            // AddProductionAmount, and any ratio whose divisor turns out to be zero keeps this
            // starting value.
            MTD_prevProviderProduction = new decimal(0);
            MTD_providerProduction = new decimal(0);
            Next_providerProduction = new decimal(0);
            YTD_providerProduction = new decimal(0);

            MTD_prevProviderAverageDailyProduction = new decimal(0);
            MTD_providerAverageDailyProduction = new decimal(0);
            YTD_providerAverageDailyProduction = new decimal(0);

            MTD_prevProviderAverageHourlyProduction = new decimal(0);
            MTD_providerAverageHourlyProduction = new decimal(0);
            Next_providerAverageHourlyProduction = new decimal(0);
            YTD_providerAverageHourlyProduction = new decimal(0);

            MTD_prevProviderUnfilledHours = new decimal(0);
            MTD_providerUnfilledHours = new decimal(0);
            Next_providerUnfilledHours = new decimal(0);
            YTD_providerUnfilledHours = new decimal(0);

            MTD_prevProviderPercentOfNewPatients = new decimal(0);
            MTD_providerPercentOfNewPatients = new decimal(0);
            YTD_providerPercentOfNewPatients = new decimal(0);

            MTD_prevProviderPercentOfTxDiagnosedForNewPatients = new decimal(0);
            MTD_providerPercentOfTxDiagnosedForNewPatients = new decimal(0);
            YTD_providerPercentOfTxDiagnosedForNewPatients = new decimal(0);

            MTD_prevProviderPercentAcceptedByNewPatients = new decimal(0);
            MTD_providerPercentAcceptedByNewPatients = new decimal(0);
            YTD_providerPercentAcceptedByNewPatients = new decimal(0);

            MTD_prevProviderProductionPercentOfMTD_prevTotalProviderProduction = new decimal(0);
            MTD_providerProductionPercentOfMTD_totalProviderProduction = new decimal(0);
            YTD_providerProductionPercentOfYTD_totalProviderProduction = new decimal(0);

            MTD_prevProviderAverageNewPatientPotential = new decimal(0);
            MTD_providerAverageNewPatientPotential = new decimal(0);
            YTD_providerAverageNewPatientPotential = new decimal(0);

            MTD_prevProviderPercentAverageNewPatientPotential = new decimal(0);
            MTD_providerPercentAverageNewPatientPotential = new decimal(0);
            YTD_providerPercentAverageNewPatientPotential = new decimal(0);

            MTD_prevProviderNewPatientsReferredBYPatient = new decimal(0);
            MTD_providerNewPatientsReferredBYPatient = new decimal(0);
            YTD_providerNewPatientsReferredBYPatient = new decimal(0);

            MTD_prevProviderNewPatientsReferredBYDrOther = new decimal(0);
            MTD_providerNewPatientsReferredBYDrOther = new decimal(0);
            YTD_providerNewPatientsReferredBYDrOther = new decimal(0);

            MTD_prevProviderNewPatientsReferredBYAll = new decimal(0);
            MTD_providerNewPatientsReferredBYAll = new decimal(0);
            YTD_providerNewPatientsReferredBYAll = new decimal(0);

            MTD_prevProviderBrokenApptRevenueLost = new decimal(0);
            MTD_providerBrokenApptRevenueLost = new decimal(0);
            Next_providerBrokenApptRevenueLost = new decimal(0);
            YTD_providerBrokenApptRevenueLost = new decimal(0);

            MTD_prevValueOfProviderUnfilledHours = new decimal(0);
            MTD_valueOfProviderUnfilledHours = new decimal(0);
            Next_valueOfProviderUnfilledHours = new decimal(0);
            YTD_valueOfProviderUnfilledHours = new decimal(0);
            MTD_PrevValueOfProviderUnfilledHoursPercentOfTotalUnfilledHours = new decimal(0);
            MTD_valueOfProviderUnfilledHoursPercentOfTotalUnfilledHours = new decimal(0);
            Next_valueOfProviderUnfilledHoursPercentOfTotalUnfilledHours = new decimal(0);
            YTD_valueOfProviderUnfilledHoursPercentOfTotalUnfilledHours = new decimal(0);

            MTD_prevProviderPercentOfNewPatientsReferredBYPatient = new decimal(0);
            MTD_providerPercentOfNewPatientsReferredBYPatient = new decimal(0);
            YTD_providerPercentOfNewPatientsReferredBYPatient = new decimal(0);
            MTD_prevProviderPercentOfNewPatientsReferredBYDrOther = new decimal(0);
            MTD_providerPercentOfNewPatientsReferredBYDrOther = new decimal(0);
            YTD_providerPercentOfNewPatientsReferredBYDrOther = new decimal(0);
            MTD_prevProviderNewPatientsReferredBYDrPerson = new decimal(0);
            MTD_providerNewPatientsReferredBYDrPerson = new decimal(0);
            YTD_providerNewPatientsReferredBYDrPerson = new decimal(0);
            MTD_prevProviderNewPatientsReferredBYMarketing = new decimal(0);
            MTD_providerNewPatientsReferredBYMarketing = new decimal(0);
            YTD_providerNewPatientsReferredBYMarketing = new decimal(0);
            MTD_prevProviderPercentOfNewPatientsReferredBYAll = new decimal(0);
            MTD_providerPercentOfNewPatientsReferredBYAll = new decimal(0);
            YTD_providerPercentOfNewPatientsReferredBYAll = new decimal(0);

            MTD_prevProviderScheduledTimePercentOfTotalScheduled = new decimal(0);
            MTD_providerScheduledTimePercentOfTotalScheduled = new decimal(0);
            Next_providerScheduledTimePercentOfTotalScheduled = new decimal(0);
            YTD_providerScheduledTimePercentOfTotalScheduled = new decimal(0);

            MTD_prevProviderBrokenApptsPercentOfTotalBrokenAppts = new decimal(0);
            MTD_providerBrokenApptsPercentOfTotalBrokenAppts = new decimal(0);
            Next_providerBrokenApptsPercentOfTotalBrokenAppts = new decimal(0);
            YTD_providerBrokenApptsPercentOfTotalBrokenAppts = new decimal(0);

            MTD_prevProviderBrokenApptPercentOfScheduled = new decimal(0);
            MTD_providerBrokenApptPercentOfScheduled = new decimal(0);
            Next_providerBrokenApptPercentOfScheduled = new decimal(0);
            YTD_providerBrokenApptPercentOfScheduled = new decimal(0);

            MTD_prevProviderBrokenApptRevenueLostPercentOfTotalRevenueLost = new decimal(0);
            MTD_providerBrokenApptRevenueLostPercentOfTotalRevenueLost = new decimal(0);
            Next_providerBrokenApptRevenueLostPercentOfTotalRevenueLost = new decimal(0);
            YTD_providerBrokenApptRevenueLostPercentOfTotalRevenueLost = new decimal(0);

            MTD_prevProviderAmountOfTxDiagnosedForNewPatients = new decimal(0);
            MTD_providerAmountOfTxDiagnosedForNewPatients = new decimal(0);
            YTD_providerAmountOfTxDiagnosedForNewPatients = new decimal(0);
            MTD_prevProviderAmountAcceptedByNewPatients = new decimal(0);
            MTD_providerAmountAcceptedByNewPatients = new decimal(0);
            YTD_providerAmountAcceptedByNewPatients = new decimal(0);
            
            // The new-patient counts are ints, so they are reset with plain integer zeros.
            MTD_prevProviderNewPatients = 0;
            MTD_providerNewPatients = 0;
            YTD_providerNewPatients = 0;

            // Builds m_provSchedule. Every read-through property below depends on it, and so does
            // AddProductionAmount.
            LoadProviderSchedule(apptData);

            ProviderIsDentist = isDentist; 
        }

        /// <summary>
        /// These getters copy no data; each one returns the schedule's current value on every read.
        /// </summary>
        public decimal MTD_prevProviderAvailableDays
        {
            get
            {
                return m_provSchedule.MTD_prevProviderAvailableDays;
            }
        }

        public decimal MTD_providerAvailableDays
        {
            get
            {
                return m_provSchedule.MTD_providerAvailableDays;
            }
        }

        public decimal YTD_providerAvailableDays
        {
            get
            {
                return m_provSchedule.YTD_providerAvailableDays;
            }
        }

        public decimal MTD_prevProviderAvailableTime
        {
            get
            {
                return m_provSchedule.MTD_prevProviderAvailableTime;
            }
        }

        public decimal MTD_providerAvailableTime
        {
            get
            {
                return m_provSchedule.MTD_providerAvailableTime;
            }
        }

        public decimal Next_providerAvailableTime
        {
            get
            {
                return m_provSchedule.Next_providerAvailableTime;
            }
        }

        public decimal YTD_providerAvailableTime
        {
            get
            {
                return m_provSchedule.YTD_providerAvailableTime;
            }
        }
        
        /// <summary>
        /// The scheduled-time getters read the schedule's "total" members. For example, this one
        /// returns MTD_prevTotalProviderScheduledTime.
        /// </summary>
        public decimal MTD_prevProviderScheduledTime
        {
            get
            {
                return m_provSchedule.MTD_prevTotalProviderScheduledTime;        
            }
        }

        public decimal MTD_providerScheduledTime
        {
            get
            {
                return m_provSchedule.MTD_totalProviderScheduledTime;
            }
        }

        public decimal Next_providerScheduledTime
        {
            get
            {
                return m_provSchedule.Next_totalProviderScheduledTime;
            }
        }

        public decimal YTD_providerScheduledTime
        {
            get
            {
                return m_provSchedule.YTD_totalProviderScheduledTime;
            }
        }

        /// <summary>
        /// The id that ProviderDataCollection uses as its key and that IsProvider compares against.
        /// </summary>
        public string ProviderId
        {
            get
            {
                return m_providerRecord.ProviderId;
            }
        }

        /// <summary>
        /// Returns the record's Name_FML value as it stands.
        /// </summary>
        public string ProviderName
        {
            get
            {
                return m_providerRecord.Name_FML;
            }
        }

        /// <summary>
        /// Broken-appointment counts and hours are kept by the schedule for all four periods; this
        /// class only exposes them.
        /// </summary>
        public decimal MTD_prevProviderBrokenAppointments
        {
            get
            {
                return m_provSchedule.MTD_prevProviderBrokenAppointments;
            }
        }

        public decimal MTD_providerBrokenAppointments
        {
            get
            {
                return m_provSchedule.MTD_providerBrokenAppointments;
            }
        }

        public decimal Next_providerBrokenAppointments
        {
            get
            {
                return m_provSchedule.Next_providerBrokenAppointments;
            }
        }

        public decimal YTD_providerBrokenAppointments
        {
            get
            {
                return m_provSchedule.YTD_providerBrokenAppointments;
            }
        }

        public decimal MTD_prevProviderBrokenApptScheduledHours
        {
            get
            {
                return m_provSchedule.MTD_prevProviderBrokenApptScheduledHours;
            }
        }

        public decimal MTD_providerBrokenApptScheduledHours
        {
            get
            {
                return m_provSchedule.MTD_providerBrokenApptScheduledHours;
            }
        }

        public decimal Next_providerBrokenApptScheduledHours
        {
            get
            {
                return m_provSchedule.Next_providerBrokenApptScheduledHours;
            }
        }

        public decimal YTD_providerBrokenApptScheduledHours
        {
            get
            {
                return m_provSchedule.YTD_providerBrokenApptScheduledHours;
            }
        }

        private void LoadProviderSchedule(AppointmentData apptData)
        {
            // With no record there is no id to build a schedule for, so m_provSchedule stays
            // unassigned.
            if (m_providerRecord != null)
            {
                m_provSchedule = new ProviderSchedule(m_providerRecord.ProviderId, apptData, m_databaseData);
            }
        }

        /// <summary>
        /// True only when the record's Class is Dentist. This check is separate from
        /// ProviderIsDentist, which comes from the constructor argument, so the two can disagree.
        /// </summary>
        public bool ProviderIsPrimary()
        {
            bool toReturn = false;
            if (m_providerRecord.Class == PracticeDataObject.ProviderClass.Dentist)
            {
                toReturn = true;
            }
            return toReturn;
        }

        //Ported from .rpt File
        public void CalculateProductionPercents(ProductionData prodData)
        {
            // Divides each period's production by the matching total for the provider's group;
            // there is no Next-period share. When a total is zero, that share is skipped and keeps
            // its current value, which is zero unless an earlier call set it. Call this after all
            // production has been added.
            if (ProviderIsDentist)
            { // --Dentist
                if (prodData.MTD_prevTotalDentistProduction != decimal.Zero)
                {
                    this.MTD_prevProviderProductionPercentOfMTD_prevTotalProviderProduction = this.MTD_prevProviderProduction / prodData.MTD_prevTotalDentistProduction;
                }
                if (prodData.MTD_totalDentistProduction != decimal.Zero)
                {
                    this.MTD_providerProductionPercentOfMTD_totalProviderProduction = this.MTD_providerProduction / prodData.MTD_totalDentistProduction;
                }
                if (prodData.YTD_totalDentistProduction != decimal.Zero)
                {
                    this.YTD_providerProductionPercentOfYTD_totalProviderProduction = this.YTD_providerProduction / prodData.YTD_totalDentistProduction;
                }
            }
            else
            { // --Hygienist                
                // Any provider not flagged as a dentist is measured against the hygienist totals.
                if (prodData.MTD_prevTotalHygienistProduction != decimal.Zero)
                {
                    this.MTD_prevProviderProductionPercentOfMTD_prevTotalProviderProduction = this.MTD_prevProviderProduction / prodData.MTD_prevTotalHygienistProduction;
                }
                if (prodData.MTD_totalHygienistProduction != decimal.Zero)
                {
                    this.MTD_providerProductionPercentOfMTD_totalProviderProduction = this.MTD_providerProduction / prodData.MTD_totalHygienistProduction;
                }
                if (prodData.YTD_totalHygienistProduction != decimal.Zero)
                {
                    this.YTD_providerProductionPercentOfYTD_totalProviderProduction = this.YTD_providerProduction / prodData.YTD_totalHygienistProduction;
                }
            }
        }

        //Ported from .rpt file
        public void AddProductionAmount( DateTime recordDate, decimal amount )
        {
            // The three month buckets are tested in order and are mutually exclusive. Previous
            // month and next month match on calendar month and year only. The current month is an
            // inclusive DateTime range from the first of the month to the as-of date, so any time
            // of day on those bounds counts. An amount that fits none of the three buckets is
            // dropped from the monthly figures.
            if (recordDate.Month == m_provSchedule.PreviousMonthDate.Month &&
                recordDate.Year == m_provSchedule.PreviousMonthDate.Year)
            {
                // Because this test comes first, a previous-month date never reaches the
                // current-month range check.
                this.MTD_prevProviderProduction = this.MTD_prevProviderProduction + amount;
            }
            else
            {
                // For example, with the as-of date on the 15th, an amount dated the 10th lands
                // here. An amount dated the 20th of the same month fails this test, is not next
                // month, and is not counted in any monthly figure.
                if (recordDate >= m_databaseData.m_firstDayOfThisMonth && recordDate <= m_databaseData.m_asOfDate)
                {
                    this.MTD_providerProduction = this.MTD_providerProduction + amount;
                }
                else
                {
                    // must be next Month
                    if (recordDate.Month == m_databaseData.m_firstDayOfNextMonth.Month &&
                        recordDate.Year == m_databaseData.m_firstDayOfNextMonth.Year)
                    {
                        this.Next_providerProduction = this.Next_providerProduction + amount;
                    }
                }
            }

            // The year-to-date check is independent of the month checks. An amount can be added
            // both to a month bucket and to YTD; for example, the 10th in the case above goes into
            // MTD and YTD.
            if (recordDate >= m_databaseData.m_firstDayOfYear && recordDate <= m_databaseData.m_asOfDate)
            {
                this.YTD_providerProduction = this.YTD_providerProduction + amount;
            }

        }

        /// <summary>
        /// Uses string.Compare without options, which is case-sensitive and culture-sensitive; two
        /// nulls compare equal.
        /// </summary>
        public bool IsProvider(string providerId)
        {
            return (string.Compare(providerId, m_providerRecord.ProviderId)==0);
        }

        /// <summary>
        /// Turns the accumulated production and the schedule figures into averages and unfilled
        /// hours. It must follow every AddProductionAmount call, and calling it again simply
        /// overwrites the results.
        /// </summary>
        public void CalculateProviderData()
        {
            // Average daily production is production divided by available days, rounded to 2
            // places. For example, 12,345 over 20 days gives 617.25, and zero days gives 0.
            this.MTD_prevProviderAverageDailyProduction = Divide(this.MTD_prevProviderProduction, this.MTD_prevProviderAvailableDays, 2);
            this.MTD_providerAverageDailyProduction = Divide(this.MTD_providerProduction, this.MTD_providerAvailableDays , 2);
            this.YTD_providerAverageDailyProduction = Divide(this.YTD_providerProduction, this.YTD_providerAvailableDays , 2);

            // Hourly averages divide production by available time, and a zero time gives 0.
            this.MTD_prevProviderAverageHourlyProduction = Divide(this.MTD_prevProviderProduction, this.MTD_prevProviderAvailableTime, 2);
            this.MTD_prevProviderAverageHourlyProduction = decimal.Round(this.MTD_prevProviderAverageHourlyProduction, 2, MidpointRounding.AwayFromZero);

            this.MTD_providerAverageHourlyProduction = Divide(this.MTD_providerProduction, this.MTD_providerAvailableTime, 2);
            this.MTD_providerAverageHourlyProduction = decimal.Round(this.MTD_providerAverageHourlyProduction, 2, MidpointRounding.AwayFromZero);

            this.Next_providerAverageHourlyProduction = Divide(this.Next_providerProduction, this.Next_providerAvailableTime, 2);
            this.Next_providerAverageHourlyProduction = decimal.Round(this.Next_providerAverageHourlyProduction, 2, MidpointRounding.AwayFromZero);

            this.YTD_providerAverageHourlyProduction = Divide(this.YTD_providerProduction, this.YTD_providerAvailableTime, 2);
            this.YTD_providerAverageHourlyProduction = decimal.Round(this.YTD_providerAverageHourlyProduction, 2, MidpointRounding.AwayFromZero);

            // Unfilled hours are available time minus scheduled time, rounded to 2 places. For
            // example, 160 available and 148.25 scheduled gives 11.75.
            this.MTD_prevProviderUnfilledHours = this.MTD_prevProviderAvailableTime - this.MTD_prevProviderScheduledTime;
            this.MTD_prevProviderUnfilledHours = decimal.Round(this.MTD_prevProviderUnfilledHours, 2, MidpointRounding.AwayFromZero);
            // An overbooked period would give a negative result, such as 160 − 172.5 = −12.5, so
            // it is clamped to zero.
            if (this.MTD_prevProviderUnfilledHours < decimal.Zero)
            {
                this.MTD_prevProviderUnfilledHours = decimal.Zero;
            }            

            this.MTD_providerUnfilledHours = this.MTD_providerAvailableTime - this.MTD_providerScheduledTime;
            this.MTD_providerUnfilledHours = decimal.Round(this.MTD_providerUnfilledHours, 2, MidpointRounding.AwayFromZero);
            if (this.MTD_providerUnfilledHours < decimal.Zero)
            {
                this.MTD_providerUnfilledHours = decimal.Zero;
            }

            // The Next and YTD periods get the same subtract, round and clamp steps as the monthly
            // ones.
            this.Next_providerUnfilledHours = this.Next_providerAvailableTime - this.Next_providerScheduledTime;
            this.Next_providerUnfilledHours = decimal.Round(this.Next_providerUnfilledHours, 2, MidpointRounding.AwayFromZero);

            if (this.Next_providerUnfilledHours < decimal.Zero)
            {
                this.Next_providerUnfilledHours = decimal.Zero;
            }

            this.YTD_providerUnfilledHours = this.YTD_providerAvailableTime - this.YTD_providerScheduledTime;
            this.YTD_providerUnfilledHours = decimal.Round(this.YTD_providerUnfilledHours, 2, MidpointRounding.AwayFromZero);

            if (this.YTD_providerUnfilledHours < decimal.Zero)
            {
                this.YTD_providerUnfilledHours = decimal.Zero;
            }

        }

        /// <summary>
        /// Returns numerator over denominator as a percentage rounded to the given places, or 0
        /// when the denominator is zero. For example, 1 over 3 with 2 places gives 33.33.
        /// </summary>
        private decimal GetPercentFromValues(decimal numerator, decimal denominator, int decimals)
        {
            decimal toReturn = decimal.Zero;
            if (denominator != decimal.Zero)
            {
                toReturn = decimal.Round((numerator/ denominator) * new decimal(100), decimals, MidpointRounding.AwayFromZero);
            }
            return toReturn;
        }

        /// <summary>
        /// Quotient rounded with midpoint values going away from zero, so 2.345 becomes 2.35 rather
        /// than the banker's 2.34. A zero denominator returns 0 instead of throwing.
        /// </summary>
        public decimal Divide(decimal numerator, decimal denominator, int decimals)
        {
            decimal toReturn = decimal.Zero;

            if (denominator != decimal.Zero)
            {
                toReturn = decimal.Round((numerator / denominator), decimals, MidpointRounding.AwayFromZero);
            }

            return toReturn;
        }
    }

    /// <summary>
    /// Keyed list of ProviderData objects, looked up by provider id through the indexer.
    /// KeyedCollection rejects a second item with an id already present.
    /// </summary>
    public class ProviderDataCollection : KeyedCollection<string, ProviderData>
    {
        public ProviderDataCollection()
        {
        }

        /// <summary>
        /// The key is read from the item's record. If that id changes after the item is added, the
        /// collection's lookup no longer matches it.
        /// </summary>
        protected override string GetKeyForItem(ProviderData item)
        {
            return item.ProviderId;
        }
    }
}
