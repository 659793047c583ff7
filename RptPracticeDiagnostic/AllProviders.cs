/*
 * Aggregates per-provider availability, scheduling, broken-appointment and production figures into
 * practice, dentist and hygienist totals for the previous month, this month, next month and year
 * to date. It exposes those totals as decimals and as money-formatted strings. The constructor
 * loads the provider records and the two configured role lists, builds the shared PracticeSchedule
 * and AppointmentData, and zeroes every total. LoadAndCalculateData then selects providers into
 * m_providerCollection, sums their time and days, builds ProductionData and CollectionsData with
 * this object passed back in, and derives hourly averages, unfilled hours and revenue lost.
 * CalculatePercents turns those totals into shares, and much of its output is written onto each
 * provider. Because the totals are added with += onto the constructor's zeros, each step is meant
 * to run once per instance.
 */
using System;
using System.Windows.Forms;
using Dtx.Shared.Legacy;
using Dtx.Shared.Legacy.Appointment;
using Dtx.XMLEngine;
using Dtx.Persist;
using Dtx.PORep.Access;
using Dtx.PORep.Practice;
using Dtx.BizRules;
using Dtx.Common;
using Dtx.PORep;
using Dtx.PORep.Production;
using Dtx.PORep.Finance;
using Utilities = Dtx.ReportBase.Utilities;


namespace RptPracticeDiagnostic
{
    /// <summary>
    /// One instance holds the state for one report calculation, and its members fall into three
    /// groups. Private backing fields sit behind read-only getters and are filled by
    /// FillAvailableDays. Public settable totals are written by the Calculate methods. String
    /// getters format their value on every read. Any getter that reaches m_prodData needs
    /// LoadAndCalculateData to have run first, because that field is assigned only there and is
    /// null until then.
    /// </summary>
    public class AllProviders
    {
        #region p-regions

        #region Product time
        /// <summary>
        /// The practice-wide available time sums every selected provider, dentists and hygienists
        /// alike. Unlike the dentist and hygienist time figures, it is not rounded in
        /// FillAvailableDays, so it can carry more than 2 decimal places.
        /// </summary>
        public decimal MTD_prevTotalAvailableTime { get { return m_MTD_prevTotalAvailableTime; } }
        /// <summary>
        /// This is the current-month counterpart of the total above, and it is also left unrounded.
        /// </summary>
        public decimal MTD_totalAvailableTime { get { return m_MTD_totalAvailableTime; } }
        /// <summary>
        /// The year-to-date total of available time across all selected providers, also left
        /// unrounded.
        /// </summary>
        public decimal YTD_totalAvailableTime { get { return m_YTD_totalAvailableTime; } }

        /// <summary>
        /// This is the sum over providers for which ProviderIsDentist is true, rounded to 2 places
        /// after the loop in FillAvailableDays. It is the divisor for both the practice-wide and
        /// the dentist hourly production strings, and it is the base from which dentist unfilled
        /// hours are derived.
        /// </summary>
        public decimal MTD_prevTotalDentistAvailableTime { get { return m_MTD_prevTotalDentistAvailableTime; } }
        /// <summary>
        /// This is the current-month dentist time. It is the divisor for
        /// MTD_totalAverageHourlyProductionString and for the current-month dentist hourly average.
        /// </summary>
        public decimal MTD_totalDentistAvailableTime { get { return m_MTD_totalDentistAvailableTime; } }
        /// <summary>
        /// This is the year-to-date dentist time, rounded to 2 places like the two figures above
        /// it.
        /// </summary>
        public decimal YTD_totalDentistAvailableTime { get { return m_YTD_totalDentistAvailableTime; } }

        /// <summary>
        /// This sums every selected provider not flagged as a dentist, so any provider that falls
        /// outside the dentist test is counted here. It is rounded to 2 places and is the divisor
        /// for the hygienist hourly figures.
        /// </summary>
        public decimal MTD_prevTotalHygienistAvailableTime { get { return m_MTD_prevTotalHygienistAvailableTime; } }
        /// <summary>
        /// This is the current-month hygienist time, summed and rounded in the same way.
        /// </summary>
        public decimal MTD_totalHygienistAvailableTime { get { return m_MTD_totalHygienistAvailableTime; } }
        /// <summary>
        /// This is the year-to-date hygienist time, summed and rounded in the same way.
        /// </summary>
        public decimal YTD_totalHygienistAvailableTime { get { return m_YTD_totalHygienistAvailableTime; } }

        /// <summary>
        /// Day totals are summed per provider but are never rounded. This holds for the overall,
        /// dentist and hygienist day figures alike.
        /// </summary>
        public decimal MTD_prevTotalAvailableDays { get { return m_MTD_prevTotalAvailableDays; } }
        /// <summary>
        /// This is the current-month day total for all selected providers.
        /// </summary>
        public decimal MTD_totalAvailableDays { get { return m_MTD_totalAvailableDays; } }
        /// <summary>
        /// This is the year-to-date day total for all selected providers.
        /// </summary>
        public decimal YTD_totalAvailableDays { get { return m_YTD_totalAvailableDays; } }

        /// <summary>
        /// Dentist available days are the divisor for both the practice-wide and the dentist
        /// average daily production strings. If no dentist is selected, this stays 0 and both
        /// strings read "0".
        /// </summary>
        public decimal MTD_prevTotalDentistAvailableDays { get { return m_MTD_prevTotalDentistAvailableDays; } }
        /// <summary>
        /// This is the current-month divisor for the practice-wide and dentist daily averages.
        /// </summary>
        public decimal MTD_totalDentistAvailableDays { get { return m_MTD_totalDentistAvailableDays; } }
        /// <summary>
        /// This is the year-to-date divisor for the practice-wide and dentist daily averages.
        /// </summary>
        public decimal YTD_totalDentistAvailableDays { get { return m_YTD_totalDentistAvailableDays; } }

        /// <summary>
        /// Hygienist available days are the divisor only for the hygienist daily production
        /// strings.
        /// </summary>
        public decimal MTD_prevTotalHygienistAvailableDays { get { return m_MTD_prevTotalHygienistAvailableDays; } }
        /// <summary>
        /// This is the current-month hygienist day total.
        /// </summary>
        public decimal MTD_totalHygienistAvailableDays { get { return m_MTD_totalHygienistAvailableDays; } }
        /// <summary>
        /// This is the year-to-date hygienist day total.
        /// </summary>
        public decimal YTD_totalHygienistAvailableDays { get { return m_YTD_totalHygienistAvailableDays; } }
        #endregion

        #region ScheduledTime
        /// <summary>
        /// These are set in FillAvailableDays as rounded dentist plus hygienist scheduled time.
        /// They are 0 until then.
        /// </summary>
        public decimal MTD_prevTotalScheduledHours { get; set; }
        /// <summary>
        /// This is the current-month denominator for the practice broken-appointment percent and
        /// for each provider's share of scheduled time in CalculatePercents.
        /// </summary>
        public decimal MTD_totalScheduledHours { get; set; }
        /// <summary>
        /// Next month has a scheduled-hours total here, but the appointment-data pass-through
        /// getters below have no next-month counterpart.
        /// </summary>
        public decimal Next_totalScheduledHours { get; set; }
        /// <summary>
        /// This is the year-to-date denominator for the same percents, built from the rounded
        /// dentist and hygienist year-to-date sums.
        /// </summary>
        public decimal YTD_totalScheduledHours { get; set; }

        /// <summary>
        /// These come straight from the appointment data, not from the provider sums built in
        /// FillAvailableDays.
        /// </summary>
        public decimal MTD_prevTotalScheduledTime { get { return m_appointmentData.MTD_prevTotalScheduledTime; } }
        /// <summary>
        /// These read m_appointmentData, which the constructor creates, so they need no later call
        /// to return a value.
        /// </summary>
        public decimal MTD_totalScheduledTime { get { return m_appointmentData.MTD_totalScheduledTime; } }
        /// <summary>
        /// This is the year-to-date pass-through from the same appointment data.
        /// </summary>
        public decimal YTD_totalScheduledTime { get { return m_appointmentData.YTD_totalScheduledTime; } }

        /// <summary>
        /// Dentist scheduled time is summed in FillAvailableDays and rounded to 2 places.
        /// CalculateAllProviderAverages subtracts it from dentist available time to get unfilled
        /// hours.
        /// </summary>
        public decimal MTD_prevTotalDentistScheduledTime { get { return m_MTD_prevTotalDentistScheduledTime; } }
        /// <summary>
        /// This is the current-month dentist scheduled sum, subtracted from current-month dentist
        /// time.
        /// </summary>
        public decimal MTD_totalDentistScheduledTime { get { return m_MTD_totalDentistScheduledTime; } }
        /// <summary>
        /// This is the year-to-date dentist scheduled sum.
        /// </summary>
        public decimal YTD_totalDentistScheduledTime { get { return m_YTD_totalDentistScheduledTime; } }
        /// <summary>
        /// These hygienist figures are built the same way from providers not flagged as dentists,
        /// and they feed hygienist unfilled hours.
        /// </summary>
        public decimal MTD_prevTotalHygienistScheduledTime { get { return m_MTD_prevTotalHygienistScheduledTime; } }
        /// <summary>
        /// This is the current-month hygienist scheduled sum.
        /// </summary>
        public decimal MTD_totalHygienistScheduledTime { get { return m_MTD_totalHygienistScheduledTime; } }
        /// <summary>
        /// This is the year-to-date hygienist scheduled sum.
        /// </summary>
        public decimal YTD_totalHygienistScheduledTime { get { return m_YTD_totalHygienistScheduledTime; } }
        #endregion

        #region AverageDailyProduction
        /// <summary>
        /// Practice-wide production is divided by dentist available days only, not by all provider
        /// days. When fewer than 0.1 days are available, the result is the string "0". For example,
        /// 12000 production over 20 days gives 600.
        /// </summary>
        public string MTD_prevTotalAverageDailyProduction
        {
            // The result is built as a string. It is either the literal "0" or the money-formatted
            // quotient, and it is never a formatted zero.
            get
            {
                string retVal = "";
                // The test is a 0.1-day floor, not an exact zero. For example, 0.05 available days
                // gives "0", while 0.1 days with 50 production divides to 500. m_prodData is read
                // only when the division happens.
                if (this.MTD_prevTotalDentistAvailableDays < .1M)
                    retVal = "0";
                else retVal = Utilities.GetMoneyString(m_prodData.MTD_prevTotalProduction / this.MTD_prevTotalDentistAvailableDays, true);
                return retVal;
            }
        }
        /// <summary>
        /// This is the current-month version. It divides whole-practice production by dentist days
        /// under the same 0.1 floor.
        /// </summary>
        public string MTD_totalAverageDailyProduction
        {
            get
            {
                string retVal = "";
                // Because this compares the current-month dentist days, a month that has only
                // hygienists available shows "0" here even when there is production.
                if (this.MTD_totalDentistAvailableDays < .1M)
                    retVal = "0";
                else retVal = Utilities.GetMoneyString(m_prodData.MTD_totalProduction / this.MTD_totalDentistAvailableDays, true);
                return retVal;
            }
        }
        /// <summary>
        /// This is the year-to-date version, using YTD_totalProduction and YTD dentist days.
        /// </summary>
        public string YTD_totalAverageDailyProduction
        {
            get
            {
                string retVal = "";
                if (this.YTD_totalDentistAvailableDays < .1M)
                    retVal = "0";
                else retVal = Utilities.GetMoneyString(m_prodData.YTD_totalProduction / this.YTD_totalDentistAvailableDays, true);
                return retVal;
            }
        }

        /// <summary>
        /// Below 0.1 available days the result is "0" instead of a division.
        /// </summary>
        public string MTD_prevTotalDentistAverageDailyProduction
        {
            // This divides dentist-only production by the previous month's dentist days.
            get
            {
                string retVal = "";
                // For example, 8000 dentist production over 16 days is formatted from 500.
                if (this.MTD_prevTotalDentistAvailableDays < .1M)
                    retVal = "0";
                else retVal = Utilities.GetMoneyString(m_prodData.MTD_prevTotalDentistProduction / this.MTD_prevTotalDentistAvailableDays, true);
                return retVal;
            }
        }
        /// <summary>
        /// This is the current-month dentist daily average, with the same floor and formatting.
        /// </summary>
        public string MTD_totalDentistAverageDailyProduction
        {
            get
            {
                string retVal = "";
                if (this.MTD_totalDentistAvailableDays < .1M)
                    retVal = "0";
                else retVal = Utilities.GetMoneyString(m_prodData.MTD_totalDentistProduction / this.MTD_totalDentistAvailableDays, true);
                return retVal;
            }
        }
        /// <summary>
        /// This is the year-to-date dentist daily average.
        /// </summary>
        public string YTD_totalDentistAverageDailyProduction
        {
            get
            {
                string retVal = "";
                if (this.YTD_totalDentistAvailableDays < .1M)
                    retVal = "0";
                else retVal = Utilities.GetMoneyString(m_prodData.YTD_totalDentistProduction / this.YTD_totalDentistAvailableDays, true);
                return retVal;
            }
        }

        /// <summary>
        /// Hygienist production is divided by hygienist available days only, with the same 0.1-day
        /// floor as above.
        /// </summary>
        public string MTD_prevTotalHygienistAverageDailyProduction
        {
            // The numerator is hygienist production from ProductionData, and the divisor comes
            // from the hygienist day sums in FillAvailableDays.
            get
            {
                string retVal = "";
                // For example, 2400 hygienist production over 12 days gives 200, while 0.09 days
                // gives "0".
                if (this.MTD_prevTotalHygienistAvailableDays < .1M)
                    retVal = "0";
                else retVal = Utilities.GetMoneyString(m_prodData.MTD_prevTotalHygienistProduction / this.MTD_prevTotalHygienistAvailableDays, true);
                return retVal;
            }
        }
        /// <summary>
        /// This is the current-month hygienist daily average.
        /// </summary>
        public string MTD_totalHygienistAverageDailyProduction
        {
            get
            {
                string retVal = "";
                if (this.MTD_totalHygienistAvailableDays < .1M)
                    retVal = "0";
                else retVal = Utilities.GetMoneyString(m_prodData.MTD_totalHygienistProduction / this.MTD_totalHygienistAvailableDays, true);
                return retVal;
            }
        }
        /// <summary>
        /// This is the year-to-date hygienist daily average.
        /// </summary>
        public string YTD_totalHygienistAverageDailyProduction
        {
            get
            {
                string retVal = "";
                if (this.YTD_totalHygienistAvailableDays < .1M)
                    retVal = "0";
                else retVal = Utilities.GetMoneyString(m_prodData.YTD_totalHygienistProduction / this.YTD_totalHygienistAvailableDays, true);
                return retVal;
            }
        }
        #endregion

        #region AverageHourlyProduction
        /// <summary>
        /// These numeric averages are set in CalculateAllProviderAverages through Divide, which
        /// tests only for an exact zero, and are rounded to 2 places. The string properties below
        /// use the 0.1-hour floor instead and divide without rounding first, so the two can differ
        /// for very small hour totals.
        /// </summary>
        public decimal MTD_prevTotalDentistAverageHourlyProduction { get; set; }
        public decimal MTD_totalDentistAverageHourlyProduction { get; set; }
        /// <summary>
        /// The next-month dentist rate prices next-month unfilled hours and next-month
        /// broken-appointment revenue lost.
        /// </summary>
        public decimal Next_totalDentistAverageHourlyProduction { get; set; }
        public decimal YTD_totalDentistAverageHourlyProduction { get; set; }
        /// <summary>
        /// Hygienist rates price only hygienist unfilled hours. Practice revenue lost uses the
        /// dentist rates even for hygienist broken time.
        /// </summary>
        public decimal MTD_prevTotalHygienistAverageHourlyProduction { get; set; }
        public decimal MTD_totalHygienistAverageHourlyProduction { get; set; }
        public decimal Next_totalHygienistAverageHourlyProduction { get; set; }
        public decimal YTD_totalHygienistAverageHourlyProduction { get; set; }


        /// <summary>
        /// Practice-wide production is divided by dentist available hours only. Below 0.1 hours the
        /// result is "0". For example, 9000 over 60 h gives 150.
        /// </summary>
        public string MTD_prevTotalAverageHourlyProductionString
        {
            get
            {
                string retVal = "";
                // With 0.05 dentist hours this returns "0". The numeric
                // MTD_prevTotalDentistAverageHourlyProduction, computed through Divide, would
                // still divide by 0.05.
                if (this.MTD_prevTotalDentistAvailableTime < .1M)
                    retVal = "0";
                else retVal = Utilities.GetMoneyString((m_prodData.MTD_prevTotalProduction) / this.MTD_prevTotalDentistAvailableTime, true);
                return retVal;
            }
        }
        /// <summary>
        /// This is the current-month practice production over current-month dentist hours.
        /// </summary>
        public string MTD_totalAverageHourlyProductionString
        {
            get
            {
                string retVal = "";
                if (this.MTD_totalDentistAvailableTime < .1M)
                    retVal = "0";
                else retVal = Utilities.GetMoneyString((m_prodData.MTD_totalProduction) / this.MTD_totalDentistAvailableTime, true);
                return retVal;
            }
        }
        /// <summary>
        /// This is the year-to-date practice production over year-to-date dentist hours.
        /// </summary>
        public string YTD_totalAverageHourlyProductionString
        {
            get
            {
                string retVal = "";
                if (this.YTD_totalDentistAvailableTime < .1M)
                    retVal = "0";
                else retVal = Utilities.GetMoneyString((m_prodData.YTD_totalProduction) / this.YTD_totalDentistAvailableTime, true);
                return retVal;
            }
        }
        /// <summary>
        /// This is dentist-only production over dentist hours. For example, 6300 over 30 h gives
        /// 210.
        /// </summary>
        public string MTD_prevTotalDentistAverageHourlyProductionString
        {
            get
            {
                string retVal = "";
                if (this.MTD_prevTotalDentistAvailableTime < .1M)
                    retVal = "0";
                else retVal = Utilities.GetMoneyString((m_prodData.MTD_prevTotalDentistProduction) / this.MTD_prevTotalDentistAvailableTime, true);
                return retVal;
            }
        }
        /// <summary>
        /// This is the current-month dentist hourly string.
        /// </summary>
        public string MTD_totalDentistAverageHourlyProductionString
        {
            get
            {
                string retVal = "";
                if (this.MTD_totalDentistAvailableTime < .1M)
                    retVal = "0";
                else retVal = Utilities.GetMoneyString((m_prodData.MTD_totalDentistProduction) / this.MTD_totalDentistAvailableTime, true);
                return retVal;
            }
        }
        /// <summary>
        /// Unlike the other hourly strings, this uses an exact zero test through GetDivideString. A
        /// divisor such as 0.05 h is therefore still divided.
        /// </summary>
        public string Next_totalDentistAverageHourlyProductionString
        {
            get
            {
                // Next_totalDentistAvailableTime is summed and rounded in FillAvailableDays.
                // m_prodData is dereferenced before GetDivideString is called, so this getter
                // needs LoadAndCalculateData to have run.
                return GetDivideString(m_prodData.Next_totalDentistProduction, Next_totalDentistAvailableTime);
            }
        }
        /// <summary>
        /// This is the year-to-date dentist hourly string, with the 0.1-hour floor.
        /// </summary>
        public string YTD_totalDentistAverageHourlyProductionString
        {
            get
            {
                string retVal = "";
                if (this.YTD_totalDentistAvailableTime < .1M)
                    retVal = "0";
                else retVal = Utilities.GetMoneyString((m_prodData.YTD_totalDentistProduction) / this.YTD_totalDentistAvailableTime, true);
                return retVal;
            }
        }
        /// <summary>
        /// This is hygienist production over hygienist hours for the previous month. For example,
        /// 1800 over 20 h gives 90.
        /// </summary>
        public string MTD_prevTotalHygienistAverageHourlyProductionString
        {
            get
            {
                string retVal = "";
                if (this.MTD_prevTotalHygienistAvailableTime < .1M)
                    retVal = "0";
                else retVal = Utilities.GetMoneyString((m_prodData.MTD_prevTotalHygienistProduction) / this.MTD_prevTotalHygienistAvailableTime, true);
                return retVal;
            }
        }
        /// <summary>
        /// This is the current-month hygienist hourly string.
        /// </summary>
        public string MTD_totalHygienistAverageHourlyProductionString
        {
            get
            {
                string retVal = "";
                if (this.MTD_totalHygienistAvailableTime < .1M)
                    retVal = "0";
                else retVal = Utilities.GetMoneyString((m_prodData.MTD_totalHygienistProduction) / this.MTD_totalHygienistAvailableTime, true);
                return retVal;
            }
        }
        /// <summary>
        /// This is the year-to-date hygienist hourly string.
        /// </summary>
        public string YTD_totalHygienistAverageHourlyProductionString
        {
            get
            {
                string retVal = "";
                if (this.YTD_totalHygienistAvailableTime < .1M)
                    retVal = "0";
                else retVal = Utilities.GetMoneyString((m_prodData.YTD_totalHygienistProduction) / this.YTD_totalHygienistAvailableTime, true);
                return retVal;
            }
        }


        /// <summary>
        /// Only a zero denominator yields "0". Any other value is divided and formatted as money.
        /// </summary>
        public string GetDivideString(decimal numerator, decimal denominator)
        {
            // Divide already returns 0 for a zero denominator. The explicit check here decides
            // only that the caller gets the literal "0" rather than a money-formatted zero. For
            // example, 300 over 2.5 is formatted from 120.
            string retVal = "";
            if (denominator == 0)
            {
                retVal = "0";
            }
            else
            {
                retVal = Dtx.ReportBase.Utilities.GetMoneyString(Divide(numerator, denominator), true);
            }

            return retVal;
        }
        public string Next_totalHygienistAverageHourlyProductionString
        {
            get
            {
                // This is the hygienist counterpart of the next-month dentist string. It has the
                // same exact-zero test and also needs m_prodData to be assigned.
                return GetDivideString(m_prodData.Next_totalHygienistProduction, Next_totalHygienistAvailableTime);
            }
        }
        #endregion

        #region BrokenAppointmentTime
        /// <summary>
        /// These counts are accumulated in FillAvailableDays. The broken hours below are filled in
        /// CalculateAllProviderData.
        /// </summary>
        public decimal MTD_prevTotalBrokenAppointments { get; set; }
        /// <summary>
        /// This is the current-month count of broken appointments across every selected provider,
        /// regardless of role.
        /// </summary>
        public decimal MTD_totalBrokenAppointments { get; set; }
        /// <summary>
        /// Next month has a broken-appointment count as well, and FillAvailableDays accumulates it
        /// like the others.
        /// </summary>
        public decimal Next_totalBrokenAppointments { get; set; }
        public decimal YTD_totalBrokenAppointments { get; set; }

        /// <summary>
        /// Broken hours are summed after each provider's CalculateProviderData call and are then
        /// rounded to 2 places. They are 0 until CalculateAllProviderData runs.
        /// </summary>
        public decimal MTD_prevTotalBrokenApptScheduledHours { get; set; }
        /// <summary>
        /// This is the current-month numerator for MTD_totalBrokenApptPercentOfScheduled and the
        /// hours priced into MTD_totalBrokenApptRevenueLost.
        /// </summary>
        public decimal MTD_totalBrokenApptScheduledHours { get; set; }
        public decimal Next_totalBrokenApptScheduledHours { get; set; }
        public decimal YTD_totalBrokenApptScheduledHours { get; set; }

        /// <summary>
        /// This is broken hours as a percent of scheduled hours, set in CalculatePercents. It is 0
        /// when nothing was scheduled.
        /// </summary>
        public decimal MTD_prevTotalBrokenApptPercentOfScheduled { get; set; }
        /// <summary>
        /// This is the current-month percent, rounded to whole numbers because CalculatePercents
        /// passes 0 decimals.
        /// </summary>
        public decimal MTD_totalBrokenApptPercentOfScheduled { get; set; }
        public decimal Next_totalBrokenApptPercentOfScheduled { get; set; }
        public decimal YTD_totalBrokenApptPercentOfScheduled { get; set; }
        #endregion

        #region UnfilledHours
        /// <summary>
        /// Unfilled hours are available minus scheduled time, floored at 0, and are set in
        /// CalculateAllProviderAverages. They stay 0 until then.
        /// </summary>
        public decimal MTD_prevTotalDentistUnfilledHours { get; set; }
        public decimal MTD_totalDentistUnfilledHours { get; set; }
        public decimal Next_totalDentistUnfilledHours { get; set; }
        public decimal YTD_totalDentistUnfilledHours { get; set; }
        /// <summary>
        /// Hygienist unfilled hours use the hygienist available and scheduled sums with the same
        /// floor at 0.
        /// </summary>
        public decimal MTD_prevTotalHygienistUnfilledHours { get; set; }
        public decimal MTD_totalHygienistUnfilledHours { get; set; }
        public decimal Next_totalHygienistUnfilledHours { get; set; }
        public decimal YTD_totalHygienistUnfilledHours { get; set; }

        /// <summary>
        /// Each value is the rounded dentist hourly average times dentist unfilled hours.
        /// CalculatePercents uses it as the denominator for each dentist's share of unfilled-hour
        /// value.
        /// </summary>
        public decimal MTD_prevTotalValueOfDentistUnfilledHours { get; set; }
        public decimal MTD_totalValueOfDentistUnfilledHours { get; set; }
        public decimal Next_totalValueOfDentistUnfilledHours { get; set; }
        public decimal YTD_totalValueOfDentistUnfilledHours { get; set; }
        /// <summary>
        /// These hygienist values use the hygienist rate and are the denominator for each
        /// hygienist's share in CalculatePercents.
        /// </summary>
        public decimal MTD_prevTotalValueOfHygienistUnfilledHours { get; set; }
        public decimal MTD_totalValueOfHygienistUnfilledHours { get; set; }
        public decimal Next_totalValueOfHygienistUnfilledHours { get; set; }
        public decimal YTD_totalValueOfHygienistUnfilledHours { get; set; }

        /// <summary>
        /// Hours are formatted with the money formatter, so they display with that formatter's
        /// separators and decimals.
        /// </summary>
        public string MTD_prevTotalDentistUnfilledHoursString { get { return Utilities.GetMoneyString(MTD_prevTotalDentistUnfilledHours, true); } }
        /// <summary>
        /// This is the current-month dentist unfilled hours, passed through the money formatter.
        /// </summary>
        public string MTD_totalDentistUnfilledHoursString { get { return Utilities.GetMoneyString(MTD_totalDentistUnfilledHours, true); } }
        public string Next_totalDentistUnfilledHoursString { get { return Utilities.GetMoneyString(Next_totalDentistUnfilledHours, true); } }
        public string YTD_totalDentistUnfilledHoursString { get { return Utilities.GetMoneyString(YTD_totalDentistUnfilledHours, true); } }
        /// <summary>
        /// The hygienist unfilled-hour strings follow the same pattern as the dentist ones above.
        /// </summary>
        public string MTD_prevTotalHygienistUnfilledHoursString { get { return Utilities.GetMoneyString(MTD_prevTotalHygienistUnfilledHours, true); } }
        public string MTD_totalHygienistUnfilledHoursString { get { return Utilities.GetMoneyString(MTD_totalHygienistUnfilledHours, true); } }
        public string Next_totalHygienistUnfilledHoursString { get { return Utilities.GetMoneyString(Next_totalHygienistUnfilledHours, true); } }
        public string YTD_totalHygienistUnfilledHoursString { get { return Utilities.GetMoneyString(YTD_totalHygienistUnfilledHours, true); } }
        #endregion

        #region RevenueLost
        /// <summary>
        /// Revenue lost is rounded broken hours times the dentist hourly average for the same
        /// period. CalculateAllProviderData sets it, and CalculatePercents uses it as the
        /// denominator of each provider's revenue-lost share.
        /// </summary>
        public decimal MTD_prevTotalBrokenApptRevenueLost { get; set; }
        public decimal MTD_totalBrokenApptRevenueLost { get; set; }
        public decimal Next_totalBrokenApptRevenueLost { get; set; }
        public decimal YTD_totalBrokenApptRevenueLost { get; set; }
        #endregion

        #endregion

        /// <summary>
        /// This only stores inputs and zeroes the totals. The provider collection stays empty until
        /// LoadAndCalculateData runs.
        /// </summary>
        public AllProviders(DatabaseData databaseData, KPIOption databaseFilterOptions)
        {
            // These references are kept for the later calls, and nothing is read from them until
            // LoadAndCalculateData runs.
            m_databaseData = databaseData;
            m_databaseFilterOptions = databaseFilterOptions;
            // The collection is created here and is filled only by FilterProviders. Its setter is
            // private, so callers can read it but cannot replace it.
            m_providerCollection = new ProviderDataCollection();

            // Only providers loaded here can enter m_providerCollection. ProviderIsDentist also
            // consults this collection for its fallback.
            m_providers = ProviderRecord.LoadByType((short)Dtx.PORep.EProviderType.Dentist);
            // The entries are comma-separated id lists. An empty setting splits into one empty
            // string, so both arrays always have at least one element.
            string assignedDents = InfFuncs.GetPrivateInfEntry("REPORT", "AssignDentist", "");
            // The two configured lists are read once, at construction, so a change to the settings
            // does not affect an instance that already exists.
            string assignedHygs = InfFuncs.GetPrivateInfEntry("REPORT", "AssignHygienest", "");
            // Split does no trimming. A setting written as "D1, D2" therefore yields "D1" and "
            // D2", and the second entry does not match the id "D2" in ProviderIsDentist.
            m_dentists = assignedDents.Split(',');
            // With an empty setting, the single empty element can match only an empty provider id,
            // so in practice no provider is forced to the hygienist role.
            m_hygienists = assignedHygs.Split(',');


            // One PracticeSchedule is shared by every ProviderData that FilterProviders creates.
            m_practiceSchedule = new PracticeSchedule(
                databaseData.m_earliestScheduleWeekDate);

            // The appointment range runs from the earliest production date to the last day of next
            // month. This lets one AppointmentData serve previous, current, next-month and
            // year-to-date figures.
            m_appointmentData =
                new AppointmentData(
                m_databaseData.m_earliestProductionDate,
                databaseData.m_lastDayOfNextMonth,
                databaseData.m_firstDayOfYear,
                databaseData.m_firstDayOfThisMonth);

            #region regionOfAssignments Product time
            // Numeric fields already start at 0. These assignments mark the base that
            // FillAvailableDays adds onto with +=.
            m_MTD_prevTotalAvailableDays = 0;
            m_MTD_totalAvailableDays = 0;
            m_YTD_totalAvailableDays = 0;

            m_MTD_prevTotalDentistAvailableDays = 0;
            m_MTD_totalDentistAvailableDays = 0;
            m_YTD_totalDentistAvailableDays = 0;

            m_MTD_prevTotalHygienistAvailableDays = 0;
            m_MTD_totalHygienistAvailableDays = 0;
            m_YTD_totalHygienistAvailableDays = 0;

            m_MTD_prevTotalAvailableTime = 0;
            m_MTD_totalAvailableTime = 0;
            m_YTD_totalAvailableTime = 0;

            m_MTD_prevTotalDentistAvailableTime = 0;
            m_MTD_totalDentistAvailableTime = 0;
            // Next-month dentist time is an auto-property rather than a backing field, so it is
            // reset through its setter here.
            Next_totalDentistAvailableTime = 0;
            m_YTD_totalDentistAvailableTime = 0;

            m_MTD_prevTotalHygienistAvailableTime = 0;
            m_MTD_totalHygienistAvailableTime = 0;
            Next_totalHygienistAvailableTime = 0;
            m_YTD_totalHygienistAvailableTime = 0;
            #endregion

            #region regionOfAssignments ScheduledTime
            // Dentist and hygienist scheduled sums start at 0 before FillAvailableDays adds each
            // provider.
            m_MTD_prevTotalDentistScheduledTime = 0;
            m_MTD_totalDentistScheduledTime = 0;
            Next_totalDentistScheduledTime = 0;
            m_YTD_totalDentistScheduledTime = 0;

            m_MTD_prevTotalHygienistScheduledTime = 0;
            m_MTD_totalHygienistScheduledTime = 0;
            Next_totalHygienistScheduledTime = 0;
            m_YTD_totalHygienistScheduledTime = 0;

            // The total scheduled hours are overwritten in FillAvailableDays, not accumulated, so
            // this reset only gives them a value before that call.
            MTD_prevTotalScheduledHours = 0;
            MTD_totalScheduledHours = 0;
            Next_totalScheduledHours = 0;
            YTD_totalScheduledHours = 0;
            #endregion

            #region regionOfAssignments BrokenAppointmentTime
            // Broken-appointment counts are accumulated with +=, so this zero is their starting
            // value.
            MTD_prevTotalBrokenAppointments = 0;
            MTD_totalBrokenAppointments = 0;
            Next_totalBrokenAppointments = 0;
            YTD_totalBrokenAppointments = 0;

            // Broken hours are added up per provider in CalculateAllProviderData starting from
            // these zeros.
            MTD_prevTotalBrokenApptScheduledHours = 0;
            MTD_totalBrokenApptScheduledHours = 0;
            Next_totalBrokenApptScheduledHours = 0;
            YTD_totalBrokenApptScheduledHours = 0;

            // The percents are replaced in CalculatePercents rather than added to.
            MTD_prevTotalBrokenApptPercentOfScheduled = 0;
            MTD_totalBrokenApptPercentOfScheduled = 0;
            Next_totalBrokenApptPercentOfScheduled = 0;
            YTD_totalBrokenApptPercentOfScheduled = 0;
            #endregion

            #region regionOfAssignments UnfilledHours
            // Unfilled hours and their values are overwritten in CalculateAllProviderAverages.
            MTD_prevTotalDentistUnfilledHours = 0;
            MTD_totalDentistUnfilledHours = 0;
            Next_totalDentistUnfilledHours = 0;
            YTD_totalDentistUnfilledHours = 0;

            MTD_prevTotalHygienistUnfilledHours = 0;
            MTD_totalHygienistUnfilledHours = 0;
            Next_totalHygienistUnfilledHours = 0;
            YTD_totalHygienistUnfilledHours = 0;

            MTD_prevTotalValueOfDentistUnfilledHours = 0;
            MTD_totalValueOfDentistUnfilledHours = 0;
            Next_totalValueOfDentistUnfilledHours = 0;
            YTD_totalValueOfDentistUnfilledHours = 0;

            MTD_prevTotalValueOfHygienistUnfilledHours = 0;
            MTD_totalValueOfHygienistUnfilledHours = 0;
            Next_totalValueOfHygienistUnfilledHours = 0;
            YTD_totalValueOfHygienistUnfilledHours = 0;
            #endregion

            #region regionOfAssignments RevenueLost
            // The hourly averages are reset here and then replaced in
            // CalculateAllProviderAverages.
            MTD_prevTotalDentistAverageHourlyProduction = 0;
            MTD_totalDentistAverageHourlyProduction = 0;
            Next_totalDentistAverageHourlyProduction = 0;
            YTD_totalDentistAverageHourlyProduction = 0;
            MTD_prevTotalHygienistAverageHourlyProduction = 0;
            MTD_totalHygienistAverageHourlyProduction = 0;
            Next_totalHygienistAverageHourlyProduction = 0;
            YTD_totalHygienistAverageHourlyProduction = 0;

            // Revenue-lost totals are replaced in CalculateAllProviderData.
            MTD_prevTotalBrokenApptRevenueLost = 0;
            MTD_totalBrokenApptRevenueLost = 0;
            Next_totalBrokenApptRevenueLost = 0;
            YTD_totalBrokenApptRevenueLost = 0;
            #endregion
        }

        /// <summary>
        /// This is null until LoadAndCalculateData constructs it, and only this class can set it.
        /// </summary>
        public CollectionsData CollectionsData
        {
            get; private set;
        }

        /// <summary>
        /// Order matters here. FilterProviders fills the provider collection before anything else
        /// runs. FillAvailableDays sums over that collection, so it must come after. ProductionData
        /// and CollectionsData are both handed this object, and CalculateAllProviderData reads the
        /// production totals, so it runs last.
        /// </summary>
        public void LoadAndCalculateData()
        {
            // Because FilterProviders and FillAvailableDays both add to existing state, calling
            // LoadAndCalculateData a second time on the same instance would add the providers
            // again and double the totals.
            FilterProviders();
            // This needs the filtered collection and reads each provider's own available,
            // scheduled and broken-appointment figures.
            FillAvailableDays();

            // ProductionData receives this instance, and AddProductionAmount routes amounts into
            // m_providerCollection by provider id. The collection therefore has to be built before
            // this line.
            m_prodData = new ProductionData(m_databaseData, this);
            // The percent calculation is given the same filtered collection, so only the selected
            // providers take part.
            m_prodData.CalculateProductionPercents(m_providerCollection);

            // CollectionsData is also handed this instance, after the production data exists.
            this.CollectionsData = new CollectionsData(m_databaseData, this);

            // This runs last because it reads m_prodData totals and the time sums from
            // FillAvailableDays.
            CalculateAllProviderData();
        }


        /// <summary>
        /// Every per-provider loop in this class walks this collection, and AddProductionAmount
        /// looks providers up in it by id.
        /// </summary>
        public ProviderDataCollection m_providerCollection
        {
            get; private set;
        }
        
        #region regionOf CalculatedDecimals
        /// <summary>
        /// These next-month figures are public auto-properties, unlike the private fields used for
        /// the previous month, this month and year to date. FillAvailableDays adds to them and then
        /// rounds them to 2 places.
        /// </summary>
        public decimal Next_totalDentistAvailableTime { get; set; }
        public decimal Next_totalHygienistAvailableTime { get; set; }
        
        /// <summary>
        /// Next-month scheduled time is split by role here and feeds Next_totalScheduledHours and
        /// the next-month unfilled hours.
        /// </summary>
        public decimal Next_totalDentistScheduledTime { get; set; }
        public decimal Next_totalHygienistScheduledTime { get; set; }

        /// <summary>
        /// These backing fields are written only in the constructor and in FillAvailableDays, and
        /// each is read through the public getter of the same name.
        /// </summary>
        decimal m_MTD_prevTotalAvailableDays;
        decimal m_MTD_totalAvailableDays;
        decimal m_YTD_totalAvailableDays;

        decimal m_MTD_prevTotalDentistAvailableDays;
        decimal m_MTD_totalDentistAvailableDays;
        decimal m_YTD_totalDentistAvailableDays;

        decimal m_MTD_prevTotalHygienistAvailableDays;
        decimal m_MTD_totalHygienistAvailableDays;
        decimal m_YTD_totalHygienistAvailableDays;

        /// <summary>
        /// The overall time fields are summed but never rounded, unlike the dentist and hygienist
        /// time fields below.
        /// </summary>
        decimal m_MTD_prevTotalAvailableTime;
        decimal m_MTD_totalAvailableTime;
        decimal m_YTD_totalAvailableTime;

        decimal m_MTD_prevTotalDentistAvailableTime;
        decimal m_MTD_totalDentistAvailableTime;
        decimal m_YTD_totalDentistAvailableTime;

        decimal m_MTD_prevTotalHygienistAvailableTime;
        decimal m_MTD_totalHygienistAvailableTime;
        decimal m_YTD_totalHygienistAvailableTime;

        /// <summary>
        /// The scheduled-time fields are rounded to 2 places in FillAvailableDays before they are
        /// summed into the total scheduled hours.
        /// </summary>
        decimal m_MTD_prevTotalDentistScheduledTime;
        decimal m_MTD_totalDentistScheduledTime;
        decimal m_YTD_totalDentistScheduledTime;

        decimal m_MTD_prevTotalHygienistScheduledTime;
        decimal m_MTD_totalHygienistScheduledTime;
        decimal m_YTD_totalHygienistScheduledTime;
        #endregion

        /// <summary>
        /// This is null until LoadAndCalculateData assigns m_prodData.
        /// </summary>
        public ProductionData ProductionData
        {
            get { return m_prodData; }
        }
        /// <summary>
        /// When both "all" options are set, every loaded provider is added. Otherwise each provider
        /// is checked only against the selection list for its own role: a dentist is never added
        /// through the hygienist selection, and the reverse also holds.
        /// </summary>
        private void FilterProviders()
        {
            // The role flag is worked out once per record and stored in the new ProviderData, and
            // FillAvailableDays and CalculatePercents later branch on it.
            bool isDentist = false;

            // Both flags must be set to take this branch. For example, AllDentists true with
            // AllHygienists false goes to the else branch, where the two selection checks decide.
            if (m_databaseFilterOptions.AllDentists && m_databaseFilterOptions.AllHygienists)
            {
                foreach (ProviderRecord record in m_providers)
                {
                    // The role is still computed when every provider is included, so each
                    // ProviderData carries its dentist or hygienist split.
                    isDentist = ProviderIsDentist(record.ProviderId);
                    m_providerCollection.Add(new ProviderData(m_practiceSchedule,
                        m_databaseData, record, m_appointmentData, isDentist));
                }
            }
            else
            {
                foreach (ProviderRecord record in m_providers)
                {
                        // ProviderIsDentist applies the configured lists before the stored record
                        // type, so a record can be filtered under a different role from its stored
                        // one.
                        isDentist = ProviderIsDentist(record.ProviderId);
                        if (isDentist)
                        {
                            // A dentist is kept only if its id is in the dentist selection.
                            if (m_databaseFilterOptions.IsDentistSelected(record.ProviderId))
                            {
                                m_providerCollection.Add(new ProviderData(m_practiceSchedule,
                                    m_databaseData, record, m_appointmentData, isDentist));
                            }
                        }
                        else
                        {
                            // Any provider that is not a dentist is checked against the hygienist
                            // selection.
                            if (m_databaseFilterOptions.IsHygienistSelected(record.ProviderId))
                            {
                                m_providerCollection.Add(new ProviderData(m_practiceSchedule,
                                    m_databaseData, record, m_appointmentData, isDentist));
                            }
                        }
                }
            }
        }

        public void AddCompletedProcedureRecord(CompletedProcedureRecord record)
        {
        }

        public void AddBalInitRecord(BalInitRecord record)
        {
        }

        public void AddFinanceAndLateChargeRecord(FinAndLateChargeRecord record)
        {
        }

        public void AddAdjustmentRecord(AdjustmentRecord record)
        {
        }

        /// <summary>
        /// The provider is looked up by id in the filtered collection.
        /// </summary>
        public void AddProductionAmount(string providerId, DateTime recordDate, decimal amount)
        {
            // No check is made here that providerId is among the selected providers. What happens
            // for an id missing from the collection depends on the collection's string indexer.
            m_providerCollection[providerId].AddProductionAmount(recordDate, amount);       
        }

        /// <summary>
        /// The totals used here (scheduled hours, broken-appointment hours, unfilled-hour values
        /// and revenue lost) are filled by LoadAndCalculateData. This method gives meaningful
        /// percents only after that has run.
        /// </summary>
        public void CalculatePercents()
        {
            #region patients percents
            // Each average is written only when its divisor is nonzero. Otherwise the field keeps
            // whatever value it already had.
            if (m_databaseData.Patient_Data.MTD_prevNewPatients != 0)
            {
                // For example, 9000 diagnosed across 6 new patients gives an average potential of
                // 1500. This practice average is the denominator of each provider's percent
                // further down.
                m_databaseData.Patient_Data.MTD_prevAverageNewPatientPotential = m_databaseData.Patient_Data.MTD_prevAmountOfTxDiagnosedForNewPatients / (decimal)m_databaseData.Patient_Data.MTD_prevNewPatients;
            }
            // This is the current-month practice average, guarded the same way.
            if (m_databaseData.Patient_Data.MTD_newPatients != 0)
            {
                m_databaseData.Patient_Data.MTD_averageNewPatientPotential = m_databaseData.Patient_Data.MTD_amountOfTxDiagnosedForNewPatients / (decimal)m_databaseData.Patient_Data.MTD_newPatients;
            }
            // This is the year-to-date practice average.
            if (m_databaseData.Patient_Data.YTD_newPatients != 0)
            {
                m_databaseData.Patient_Data.YTD_averageNewPatientPotential = m_databaseData.Patient_Data.YTD_amountOfTxDiagnosedForNewPatients / (decimal)m_databaseData.Patient_Data.YTD_newPatients;
            }

            // GetPercentFromValues returns 0 when the scheduled total is 0, so an empty period
            // shows 0% rather than throwing.
            MTD_prevTotalBrokenApptPercentOfScheduled = GetPercentFromValues(MTD_prevTotalBrokenApptScheduledHours, MTD_prevTotalScheduledHours, 0);
            // For example, 4.5 broken hours out of 180 scheduled gives 2.5, which rounds to 3 with
            // 0 decimals.
            MTD_totalBrokenApptPercentOfScheduled = GetPercentFromValues(MTD_totalBrokenApptScheduledHours, MTD_totalScheduledHours, 0);
            Next_totalBrokenApptPercentOfScheduled = GetPercentFromValues(Next_totalBrokenApptScheduledHours, Next_totalScheduledHours, 0);
            YTD_totalBrokenApptPercentOfScheduled = GetPercentFromValues(YTD_totalBrokenApptScheduledHours, YTD_totalScheduledHours, 0);


            // Each provider below receives shares of the practice totals computed above and
            // earlier in LoadAndCalculateData.
            foreach (ProviderData provider in m_providerCollection)
            {
                if (m_databaseData.Patient_Data.MTD_prevNewPatients != 0)
                {
                    provider.MTD_prevProviderPercentOfNewPatients = GetPercent((decimal)(provider.MTD_prevProviderNewPatients / m_databaseData.Patient_Data.MTD_prevNewPatients), 0);
                }
                if (m_databaseData.Patient_Data.MTD_newPatients != 0)
                {
                    provider.MTD_providerPercentOfNewPatients = GetPercent((decimal)(provider.MTD_providerNewPatients / m_databaseData.Patient_Data.MTD_newPatients), 0);
                }
                if (m_databaseData.Patient_Data.YTD_newPatients != 0)
                {
                    provider.YTD_providerPercentOfNewPatients = GetPercent((decimal)(provider.YTD_providerNewPatients / m_databaseData.Patient_Data.YTD_newPatients), 0);
                }

                // For example, a provider with 3000 of a 12000 diagnosed total gets 25.
                if (m_databaseData.Patient_Data.MTD_prevAmountOfTxDiagnosedForNewPatients != 0)
                {
                    provider.MTD_prevProviderPercentOfTxDiagnosedForNewPatients = GetPercent(provider.MTD_prevProviderAmountOfTxDiagnosedForNewPatients / m_databaseData.Patient_Data.MTD_prevAmountOfTxDiagnosedForNewPatients, 0);
                }
                if (m_databaseData.Patient_Data.MTD_amountOfTxDiagnosedForNewPatients != 0)
                {
                    provider.MTD_providerPercentOfTxDiagnosedForNewPatients = GetPercent(provider.MTD_providerAmountOfTxDiagnosedForNewPatients / m_databaseData.Patient_Data.MTD_amountOfTxDiagnosedForNewPatients, 0);
                }
                if (m_databaseData.Patient_Data.YTD_amountOfTxDiagnosedForNewPatients != 0)
                {
                    provider.YTD_providerPercentOfTxDiagnosedForNewPatients = GetPercent(provider.YTD_providerAmountOfTxDiagnosedForNewPatients / m_databaseData.Patient_Data.YTD_amountOfTxDiagnosedForNewPatients, 0);
                }

                // This is the share of the accepted amount, guarded so that a practice total of 0
                // leaves the provider field unchanged.
                if (m_databaseData.Patient_Data.MTD_prevAmountAcceptedByNewPatients != 0)
                {
                    provider.MTD_prevProviderPercentAcceptedByNewPatients = GetPercent(provider.MTD_prevProviderAmountAcceptedByNewPatients / m_databaseData.Patient_Data.MTD_prevAmountAcceptedByNewPatients, 0);
                }
                if (m_databaseData.Patient_Data.MTD_amountAcceptedByNewPatients != 0)
                {
                    provider.MTD_providerPercentAcceptedByNewPatients = GetPercent(provider.MTD_providerAmountAcceptedByNewPatients / m_databaseData.Patient_Data.MTD_amountAcceptedByNewPatients, 0);
                }
                if (m_databaseData.Patient_Data.YTD_amountAcceptedByNewPatients != 0)
                {
                    provider.YTD_providerPercentAcceptedByNewPatients = GetPercent(provider.YTD_providerAmountAcceptedByNewPatients / m_databaseData.Patient_Data.YTD_amountAcceptedByNewPatients, 0);
                }

                // The provider's own average is computed before the ratio that compares it with
                // the practice average a few lines below.
                if (provider.MTD_prevProviderNewPatients != 0)
                {
                    provider.MTD_prevProviderAverageNewPatientPotential = provider.MTD_prevProviderAmountOfTxDiagnosedForNewPatients / (decimal)provider.MTD_prevProviderNewPatients;
                }
                // This ratio can exceed 100. For example, a provider average of 1800 against a
                // practice average of 1500 gives 120.
                if (m_databaseData.Patient_Data.MTD_prevAverageNewPatientPotential != 0)
                {
                    provider.MTD_prevProviderPercentAverageNewPatientPotential = GetPercent(provider.MTD_prevProviderAverageNewPatientPotential / m_databaseData.Patient_Data.MTD_prevAverageNewPatientPotential, 0);
                }
                // This is the current-month provider average, then compared with the current-month
                // practice average.
                if (provider.MTD_providerNewPatients != 0)
                {
                    provider.MTD_providerAverageNewPatientPotential = provider.MTD_providerAmountOfTxDiagnosedForNewPatients / (decimal)provider.MTD_providerNewPatients;
                }
                if (m_databaseData.Patient_Data.MTD_averageNewPatientPotential != 0)
                {
                    provider.MTD_providerPercentAverageNewPatientPotential = GetPercent(provider.MTD_providerAverageNewPatientPotential / m_databaseData.Patient_Data.MTD_averageNewPatientPotential, 0);
                }
                // This is the year-to-date provider average, then compared with the year-to-date
                // practice average.
                if (provider.YTD_providerNewPatients != 0)
                {
                    provider.YTD_providerAverageNewPatientPotential = provider.YTD_providerAmountOfTxDiagnosedForNewPatients / (decimal)provider.YTD_providerNewPatients;
                }
                if (m_databaseData.Patient_Data.YTD_averageNewPatientPotential != 0)
                {
                    provider.YTD_providerPercentAverageNewPatientPotential = GetPercent(provider.YTD_providerAverageNewPatientPotential / m_databaseData.Patient_Data.YTD_averageNewPatientPotential, 0);
                }





                // Provider scheduled time is unrounded while the total is a rounded sum, so the
                // providers' shares may not add up to exactly 100.
                provider.MTD_prevProviderScheduledTimePercentOfTotalScheduled = GetPercentFromValues(provider.MTD_prevProviderScheduledTime, MTD_prevTotalScheduledHours, 0);
                provider.MTD_providerScheduledTimePercentOfTotalScheduled = GetPercentFromValues(provider.MTD_providerScheduledTime, MTD_totalScheduledHours, 0);
                provider.Next_providerScheduledTimePercentOfTotalScheduled = GetPercentFromValues(provider.Next_providerScheduledTime, Next_totalScheduledHours, 0);
                provider.YTD_providerScheduledTimePercentOfTotalScheduled = GetPercentFromValues(provider.YTD_providerScheduledTime, YTD_totalScheduledHours, 0);

                // The share is of the practice total of broken appointments.
                provider.MTD_prevProviderBrokenApptsPercentOfTotalBrokenAppts = GetPercentFromValues(provider.MTD_prevProviderBrokenAppointments, MTD_prevTotalBrokenAppointments, 0);
                provider.MTD_providerBrokenApptsPercentOfTotalBrokenAppts = GetPercentFromValues(provider.MTD_providerBrokenAppointments, MTD_totalBrokenAppointments, 0);
                provider.Next_providerBrokenApptsPercentOfTotalBrokenAppts = GetPercentFromValues(provider.Next_providerBrokenAppointments, Next_totalBrokenAppointments, 0);
                provider.YTD_providerBrokenApptsPercentOfTotalBrokenAppts = GetPercentFromValues(provider.YTD_providerBrokenAppointments, YTD_totalBrokenAppointments, 0);

                // Here the denominator is the provider's own scheduled time, not the practice
                // total.
                provider.MTD_prevProviderBrokenApptPercentOfScheduled = GetPercentFromValues(provider.MTD_prevProviderBrokenApptScheduledHours, provider.MTD_prevProviderScheduledTime, 0);
                provider.MTD_providerBrokenApptPercentOfScheduled = GetPercentFromValues(provider.MTD_providerBrokenApptScheduledHours, provider.MTD_providerScheduledTime, 0);
                provider.Next_providerBrokenApptPercentOfScheduled = GetPercentFromValues(provider.Next_providerBrokenApptScheduledHours, provider.Next_providerScheduledTime, 0);
                provider.YTD_providerBrokenApptPercentOfScheduled = GetPercentFromValues(provider.YTD_providerBrokenApptScheduledHours, provider.YTD_providerScheduledTime, 0);

                // Broken hours are rounded to 2 places before pricing, matching the practice
                // totals in CalculateAllProviderData. This keeps provider figures consistent with
                // the totals they are compared against.
                decimal prevHours = Decimal.Round(provider.MTD_prevProviderBrokenApptScheduledHours, 2, MidpointRounding.AwayFromZero);
                decimal thisHours = Decimal.Round(provider.MTD_providerBrokenApptScheduledHours, 2, MidpointRounding.AwayFromZero);
                decimal nextHours = Decimal.Round(provider.Next_providerBrokenApptScheduledHours, 2, MidpointRounding.AwayFromZero);
                decimal ytdHours = Decimal.Round(provider.YTD_providerBrokenApptScheduledHours, 2, MidpointRounding.AwayFromZero);

                // Each provider's revenue lost uses that provider's own hourly average. The
                // practice totals use the dentist average, so provider shares of revenue lost need
                // not add up to 100. For example, 2.35 h at 180 gives 423.
                provider.MTD_prevProviderBrokenApptRevenueLost = prevHours * provider.MTD_prevProviderAverageHourlyProduction;
                provider.MTD_providerBrokenApptRevenueLost = thisHours * provider.MTD_providerAverageHourlyProduction;
                provider.Next_providerBrokenApptRevenueLost = nextHours * provider.Next_providerAverageHourlyProduction;
                provider.YTD_providerBrokenApptRevenueLost = ytdHours * provider.YTD_providerAverageHourlyProduction;

                // Both branches compute the same value. They differ only in the denominator of the
                // share: dentists are measured against the dentist total and hygienists against
                // the hygienist total.
                if (provider.ProviderIsDentist)
                {
                    // For example, a rate of 200 times 5 unfilled hours gives a value of 1000.
                    provider.MTD_prevValueOfProviderUnfilledHours = provider.MTD_prevProviderAverageHourlyProduction * provider.MTD_prevProviderUnfilledHours;
                    provider.MTD_valueOfProviderUnfilledHours = provider.MTD_providerAverageHourlyProduction * provider.MTD_providerUnfilledHours;
                    provider.Next_valueOfProviderUnfilledHours = provider.Next_providerAverageHourlyProduction * provider.Next_providerUnfilledHours;
                    provider.YTD_valueOfProviderUnfilledHours = provider.YTD_providerAverageHourlyProduction * provider.YTD_providerUnfilledHours;

                    // The dentist denominator is the practice value of dentist unfilled hours from
                    // CalculateAllProviderAverages.
                    provider.MTD_PrevValueOfProviderUnfilledHoursPercentOfTotalUnfilledHours = GetPercentFromValues(provider.MTD_prevValueOfProviderUnfilledHours, MTD_prevTotalValueOfDentistUnfilledHours, 0);
                    provider.MTD_valueOfProviderUnfilledHoursPercentOfTotalUnfilledHours = GetPercentFromValues(provider.MTD_valueOfProviderUnfilledHours, MTD_totalValueOfDentistUnfilledHours, 0);
                    provider.Next_valueOfProviderUnfilledHoursPercentOfTotalUnfilledHours = GetPercentFromValues(provider.Next_valueOfProviderUnfilledHours, Next_totalValueOfDentistUnfilledHours, 0);
                    provider.YTD_valueOfProviderUnfilledHoursPercentOfTotalUnfilledHours = GetPercentFromValues(provider.YTD_valueOfProviderUnfilledHours, YTD_totalValueOfDentistUnfilledHours, 0);
                }
                else
                {
                    provider.MTD_prevValueOfProviderUnfilledHours = provider.MTD_prevProviderAverageHourlyProduction * provider.MTD_prevProviderUnfilledHours;
                    provider.MTD_valueOfProviderUnfilledHours = provider.MTD_providerAverageHourlyProduction * provider.MTD_providerUnfilledHours;
                    provider.Next_valueOfProviderUnfilledHours = provider.Next_providerAverageHourlyProduction * provider.Next_providerUnfilledHours;
                    provider.YTD_valueOfProviderUnfilledHours = provider.YTD_providerAverageHourlyProduction * provider.YTD_providerUnfilledHours;

                    // The hygienist denominator is the practice value of hygienist unfilled hours.
                    provider.MTD_PrevValueOfProviderUnfilledHoursPercentOfTotalUnfilledHours = GetPercentFromValues(provider.MTD_prevValueOfProviderUnfilledHours, MTD_prevTotalValueOfHygienistUnfilledHours, 0);
                    provider.MTD_valueOfProviderUnfilledHoursPercentOfTotalUnfilledHours = GetPercentFromValues(provider.MTD_valueOfProviderUnfilledHours, MTD_totalValueOfHygienistUnfilledHours, 0);
                    provider.Next_valueOfProviderUnfilledHoursPercentOfTotalUnfilledHours = GetPercentFromValues(provider.Next_valueOfProviderUnfilledHours, Next_totalValueOfHygienistUnfilledHours, 0);
                    provider.YTD_valueOfProviderUnfilledHoursPercentOfTotalUnfilledHours = GetPercentFromValues(provider.YTD_valueOfProviderUnfilledHours, YTD_totalValueOfHygienistUnfilledHours, 0);
                }



                // A practice revenue-lost total of 0 gives the provider a share of 0.
                provider.MTD_prevProviderBrokenApptRevenueLostPercentOfTotalRevenueLost = GetPercentFromValues(provider.MTD_prevProviderBrokenApptRevenueLost, MTD_prevTotalBrokenApptRevenueLost, 0);
                provider.MTD_providerBrokenApptRevenueLostPercentOfTotalRevenueLost = GetPercentFromValues(provider.MTD_providerBrokenApptRevenueLost, MTD_totalBrokenApptRevenueLost, 0);
                provider.Next_providerBrokenApptRevenueLostPercentOfTotalRevenueLost = GetPercentFromValues(provider.Next_providerBrokenApptRevenueLost, Next_totalBrokenApptRevenueLost, 0);
                provider.YTD_providerBrokenApptRevenueLostPercentOfTotalRevenueLost = GetPercentFromValues(provider.YTD_providerBrokenApptRevenueLost, YTD_totalBrokenApptRevenueLost, 0);

                // new patient percents
                provider.MTD_prevProviderPercentOfNewPatients = GetPercentFromValues(provider.MTD_prevProviderNewPatients, m_databaseData.Patient_Data.MTD_prevNewPatients, 0);
                provider.MTD_providerPercentOfNewPatients = GetPercentFromValues(provider.MTD_providerNewPatients, m_databaseData.Patient_Data.MTD_newPatients, 0);
                provider.YTD_providerPercentOfNewPatients = GetPercentFromValues(provider.YTD_providerNewPatients, m_databaseData.Patient_Data.YTD_newPatients, 0);
                // Referral shares are of the provider's own new patients. For example, 2 patient
                // referrals out of 5 new patients gives 40.
                provider.MTD_prevProviderPercentOfNewPatientsReferredBYPatient = GetPercentFromValues(provider.MTD_prevProviderNewPatientsReferredBYPatient, provider.MTD_prevProviderNewPatients, 0);
                provider.MTD_prevProviderPercentOfNewPatientsReferredBYDrOther = GetPercentFromValues(provider.MTD_prevProviderNewPatientsReferredBYDrOther, provider.MTD_prevProviderNewPatients, 0);
                provider.MTD_prevProviderPercentOfNewPatientsReferredBYAll = GetPercentFromValues(provider.MTD_prevProviderNewPatientsReferredBYAll, provider.MTD_prevProviderNewPatients, 0);
                provider.MTD_providerPercentOfNewPatientsReferredBYPatient = GetPercentFromValues(provider.MTD_providerNewPatientsReferredBYPatient, provider.MTD_providerNewPatients, 0);
                provider.MTD_providerPercentOfNewPatientsReferredBYDrOther = GetPercentFromValues(provider.MTD_providerNewPatientsReferredBYDrOther, provider.MTD_providerNewPatients, 0);
                provider.MTD_providerPercentOfNewPatientsReferredBYAll = GetPercentFromValues(provider.MTD_providerNewPatientsReferredBYAll, provider.MTD_providerNewPatients, 0);
                // This is the year-to-date referral breakdown, with the provider's year-to-date
                // new patients as the denominator.
                provider.YTD_providerPercentOfNewPatientsReferredBYPatient = GetPercentFromValues(provider.YTD_providerNewPatientsReferredBYPatient, provider.YTD_providerNewPatients, 0);
                provider.YTD_providerPercentOfNewPatientsReferredBYDrOther = GetPercentFromValues(provider.YTD_providerNewPatientsReferredBYDrOther, provider.YTD_providerNewPatients, 0);
                provider.YTD_providerPercentOfNewPatientsReferredBYAll = GetPercentFromValues(provider.YTD_providerNewPatientsReferredBYAll, provider.YTD_providerNewPatients, 0);

            }
            #endregion
        }

        /// <summary>
        /// The hourly averages are rounded to 2 places before they are used as rates below. Divide
        /// returns 0 when there is no available time, so the value of unfilled hours is then 0 as
        /// well.
        /// </summary>
        private void CalculateAllProviderAverages()
        {
            // For example, 31500 dentist production over 150 hours gives 210.00. Because Divide
            // tests only for an exact zero, 0.05 hours still gives a large rate here.
            MTD_prevTotalDentistAverageHourlyProduction = Decimal.Round(Divide(m_prodData.MTD_prevTotalDentistProduction, MTD_prevTotalDentistAvailableTime), 2, MidpointRounding.AwayFromZero);
            MTD_totalDentistAverageHourlyProduction = Decimal.Round(Divide(m_prodData.MTD_totalDentistProduction, MTD_totalDentistAvailableTime), 2, MidpointRounding.AwayFromZero);
            Next_totalDentistAverageHourlyProduction = Decimal.Round(Divide(m_prodData.Next_totalDentistProduction, Next_totalDentistAvailableTime), 2, MidpointRounding.AwayFromZero);
            YTD_totalDentistAverageHourlyProduction = Decimal.Round(Divide(m_prodData.YTD_totalDentistProduction, YTD_totalDentistAvailableTime), 2, MidpointRounding.AwayFromZero);
            // Hygienist rates divide hygienist production by hygienist hours under the same
            // rounding.
            MTD_prevTotalHygienistAverageHourlyProduction = Decimal.Round(Divide(m_prodData.MTD_prevTotalHygienistProduction, MTD_prevTotalHygienistAvailableTime), 2, MidpointRounding.AwayFromZero);
            MTD_totalHygienistAverageHourlyProduction = Decimal.Round(Divide(m_prodData.MTD_totalHygienistProduction, MTD_totalHygienistAvailableTime), 2, MidpointRounding.AwayFromZero);
            Next_totalHygienistAverageHourlyProduction = Decimal.Round(Divide(m_prodData.Next_totalHygienistProduction, Next_totalHygienistAvailableTime), 2, MidpointRounding.AwayFromZero);
            YTD_totalHygienistAverageHourlyProduction = Decimal.Round(Divide(m_prodData.YTD_totalHygienistProduction, YTD_totalHygienistAvailableTime), 2, MidpointRounding.AwayFromZero);

            // Unfilled hours are available minus scheduled, floored at 0. For example, 160
            // available and 172 scheduled gives 0, not -12. Overbooking therefore never reduces
            // the value figures.
            MTD_prevTotalDentistUnfilledHours = MTD_prevTotalDentistAvailableTime - MTD_prevTotalDentistScheduledTime;
            if (MTD_prevTotalDentistUnfilledHours < 0)
                MTD_prevTotalDentistUnfilledHours = 0;
            // For example, 160 available and 148 scheduled gives 12 unfilled hours.
            MTD_totalDentistUnfilledHours = MTD_totalDentistAvailableTime - MTD_totalDentistScheduledTime;
            if (MTD_totalDentistUnfilledHours < 0)
                MTD_totalDentistUnfilledHours = 0;
            Next_totalDentistUnfilledHours = Next_totalDentistAvailableTime - Next_totalDentistScheduledTime;
            if (Next_totalDentistUnfilledHours < 0)
                Next_totalDentistUnfilledHours = 0;
            YTD_totalDentistUnfilledHours = YTD_totalDentistAvailableTime - YTD_totalDentistScheduledTime;
            if (YTD_totalDentistUnfilledHours < 0)
                YTD_totalDentistUnfilledHours = 0;

            // Hygienist unfilled hours are floored at 0 the same way.
            MTD_prevTotalHygienistUnfilledHours = MTD_prevTotalHygienistAvailableTime - MTD_prevTotalHygienistScheduledTime;
            if (MTD_prevTotalHygienistUnfilledHours < 0)
                MTD_prevTotalHygienistUnfilledHours = 0;
            MTD_totalHygienistUnfilledHours = MTD_totalHygienistAvailableTime - MTD_totalHygienistScheduledTime;
            if (MTD_totalHygienistUnfilledHours < 0)
                MTD_totalHygienistUnfilledHours = 0;
            Next_totalHygienistUnfilledHours = Next_totalHygienistAvailableTime - Next_totalHygienistScheduledTime;
            if (Next_totalHygienistUnfilledHours < 0)
                Next_totalHygienistUnfilledHours = 0;
            YTD_totalHygienistUnfilledHours = YTD_totalHygienistAvailableTime - YTD_totalHygienistScheduledTime;
            if (YTD_totalHygienistUnfilledHours < 0)
                YTD_totalHygienistUnfilledHours = 0;

            // Value is the rounded hourly rate times unfilled hours. For example, 150.00 × 12
            // gives 1800.00.
            MTD_prevTotalValueOfDentistUnfilledHours = MTD_prevTotalDentistAverageHourlyProduction * MTD_prevTotalDentistUnfilledHours;
            MTD_totalValueOfDentistUnfilledHours = MTD_totalDentistAverageHourlyProduction * MTD_totalDentistUnfilledHours;
            Next_totalValueOfDentistUnfilledHours = Next_totalDentistAverageHourlyProduction * Next_totalDentistUnfilledHours;
            YTD_totalValueOfDentistUnfilledHours = YTD_totalDentistAverageHourlyProduction * YTD_totalDentistUnfilledHours;

            // Hygienist unfilled hours are priced at the hygienist rate, not at the dentist rate
            // used for revenue lost.
            MTD_prevTotalValueOfHygienistUnfilledHours = MTD_prevTotalHygienistAverageHourlyProduction * MTD_prevTotalHygienistUnfilledHours;
            MTD_totalValueOfHygienistUnfilledHours = MTD_totalHygienistAverageHourlyProduction * MTD_totalHygienistUnfilledHours;
            Next_totalValueOfHygienistUnfilledHours = Next_totalHygienistAverageHourlyProduction * Next_totalHygienistUnfilledHours;
            YTD_totalValueOfHygienistUnfilledHours = YTD_totalHygienistAverageHourlyProduction * YTD_totalHygienistUnfilledHours;
        }

        /// <summary>
        /// The practice averages must exist before the provider loop. The revenue-lost totals below
        /// multiply by the dentist hourly averages set in CalculateAllProviderAverages.
        /// </summary>
        private void CalculateAllProviderData()
        {
            // This sets the dentist rates that the revenue-lost totals below multiply by.
            CalculateAllProviderAverages();

            // Each provider's own data is computed here, and CalculateAllProviderData is its only
            // call site in this class.
            foreach (ProviderData provider in m_providerCollection)
            {
                provider.CalculateProviderData();
                // Broken-appointment hours are read only after provider.CalculateProviderData has
                // run for that provider. The running totals start at 0, as set in the constructor.
                MTD_prevTotalBrokenApptScheduledHours = MTD_prevTotalBrokenApptScheduledHours + provider.MTD_prevProviderBrokenApptScheduledHours;
                MTD_totalBrokenApptScheduledHours = MTD_totalBrokenApptScheduledHours + provider.MTD_providerBrokenApptScheduledHours;
                Next_totalBrokenApptScheduledHours = Next_totalBrokenApptScheduledHours + provider.Next_providerBrokenApptScheduledHours;
                YTD_totalBrokenApptScheduledHours = YTD_totalBrokenApptScheduledHours + provider.YTD_providerBrokenApptScheduledHours;
            }
            // Totals are rounded to 2 places before they are multiplied by a rate. For example,
            // 3.456 hours becomes 3.46, and 3.46 × 150.00 gives 519.00.
            MTD_prevTotalBrokenApptScheduledHours = Decimal.Round(MTD_prevTotalBrokenApptScheduledHours, 2, MidpointRounding.AwayFromZero);
            MTD_totalBrokenApptScheduledHours = Decimal.Round(MTD_totalBrokenApptScheduledHours, 2, MidpointRounding.AwayFromZero);
            Next_totalBrokenApptScheduledHours = Decimal.Round(Next_totalBrokenApptScheduledHours, 2, MidpointRounding.AwayFromZero);
            YTD_totalBrokenApptScheduledHours = Decimal.Round(YTD_totalBrokenApptScheduledHours, 2, MidpointRounding.AwayFromZero);

            // Broken hours from every provider, hygienists included, are priced at the dentist
            // average hourly production for the period. For example, 4.50 h × 210.00 gives 945.00.
            MTD_prevTotalBrokenApptRevenueLost = MTD_prevTotalBrokenApptScheduledHours * MTD_prevTotalDentistAverageHourlyProduction;
            MTD_totalBrokenApptRevenueLost = MTD_totalBrokenApptScheduledHours * MTD_totalDentistAverageHourlyProduction;
            Next_totalBrokenApptRevenueLost = Next_totalBrokenApptScheduledHours * Next_totalDentistAverageHourlyProduction;
            YTD_totalBrokenApptRevenueLost = YTD_totalBrokenApptScheduledHours * YTD_totalDentistAverageHourlyProduction;
          }

        /// <summary>
        /// The input is expected as a fraction and is scaled by 100, with midpoint values rounded
        /// away from zero. For example, 0.375 with 0 decimals gives 38.
        /// </summary>
        private decimal GetPercent(decimal decimalValue, int decimals)
        {
            // No zero guard is needed because nothing is divided here. The callers guard their own
            // divisions before they pass a fraction in.
            return Decimal.Round(decimalValue * 100, decimals, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// This returns 0 for a zero denominator. Otherwise it gives numerator / denominator × 100,
        /// rounded away from zero. For example, 3 / 8 with 0 decimals gives 37.5, which rounds to
        /// 38.
        /// </summary>
        private decimal GetPercentFromValues(decimal numerator, decimal denominator, int decimals)
        {
            // For example, 5 over 0 returns 0 without dividing, and 1 over 3 with 2 decimals
            // returns 33.33.
            decimal retVal = 0;
            if (denominator != 0)
                retVal = Decimal.Round((numerator / denominator) * 100, decimals, MidpointRounding.AwayFromZero);
            return retVal;
        }

        /// <summary>
        /// This returns 0 instead of throwing when the denominator is 0.
        /// </summary>
        private decimal Divide(decimal numerator, decimal denominator)
        {
            // This guard supports the numeric hourly averages and GetDivideString. For example,
            // 500 over 0 gives 0, and 500 over 4 gives 125.
            decimal retVal = 0;
            if (denominator != 0)
                retVal = numerator / denominator;
            return retVal;
        }

        /// <summary>
        /// This sums per-provider figures into practice, dentist and hygienist totals. The split
        /// follows provider.ProviderIsDentist, so every provider lands in exactly one of the two
        /// groups. Only previous-month, this-month and year-to-date values feed the overall and day
        /// totals. Next month is accumulated only for dentist and hygienist time.
        /// </summary>
        private void FillAvailableDays()
        {
            // The per-provider figures read here come from each ProviderData and must already be
            // present when this loop runs.
            foreach (ProviderData provider in m_providerCollection)
            {
                // These accumulate onto the zeros set in the constructor, so running this method
                // twice would double every total.
                m_MTD_prevTotalAvailableDays += provider.MTD_prevProviderAvailableDays;
                m_MTD_totalAvailableDays += provider.MTD_providerAvailableDays;
                m_YTD_totalAvailableDays += provider.YTD_providerAvailableDays;

                m_MTD_prevTotalAvailableTime += provider.MTD_prevProviderAvailableTime;
                m_MTD_totalAvailableTime += provider.MTD_providerAvailableTime;
                m_YTD_totalAvailableTime += provider.YTD_providerAvailableTime;

                // Broken-appointment counts are summed for every provider, whatever its role, and
                // next month is included.
                MTD_prevTotalBrokenAppointments += provider.MTD_prevProviderBrokenAppointments;
                MTD_totalBrokenAppointments += provider.MTD_providerBrokenAppointments;
                Next_totalBrokenAppointments += provider.Next_providerBrokenAppointments;
                YTD_totalBrokenAppointments += provider.YTD_providerBrokenAppointments;

                // The role flag is the one FilterProviders stored on the provider, so this split
                // matches the filtering decision.
                if (provider.ProviderIsDentist)
                {
                    m_MTD_prevTotalDentistAvailableDays += provider.MTD_prevProviderAvailableDays;
                    m_MTD_totalDentistAvailableDays += provider.MTD_providerAvailableDays;
                    m_YTD_totalDentistAvailableDays += provider.YTD_providerAvailableDays;

                    m_MTD_prevTotalDentistAvailableTime += provider.MTD_prevProviderAvailableTime;
                    m_MTD_totalDentistAvailableTime += provider.MTD_providerAvailableTime;
                    // Next-month available time is summed only here, split by role, with no
                    // overall next-month total.
                    Next_totalDentistAvailableTime += provider.Next_providerAvailableTime;
                    m_YTD_totalDentistAvailableTime += provider.YTD_providerAvailableTime;

                    m_MTD_prevTotalDentistScheduledTime += provider.MTD_prevProviderScheduledTime;
                    m_MTD_totalDentistScheduledTime += provider.MTD_providerScheduledTime;
                    Next_totalDentistScheduledTime += provider.Next_providerScheduledTime;
                    m_YTD_totalDentistScheduledTime += provider.YTD_providerScheduledTime;
                }
                else
                {
                    m_MTD_prevTotalHygienistAvailableDays += provider.MTD_prevProviderAvailableDays;
                    m_MTD_totalHygienistAvailableDays += provider.MTD_providerAvailableDays;
                    m_YTD_totalHygienistAvailableDays += provider.YTD_providerAvailableDays;

                    m_MTD_prevTotalHygienistAvailableTime += provider.MTD_prevProviderAvailableTime;
                    m_MTD_totalHygienistAvailableTime += provider.MTD_providerAvailableTime;
                    Next_totalHygienistAvailableTime += provider.Next_providerAvailableTime;
                    m_YTD_totalHygienistAvailableTime += provider.YTD_providerAvailableTime;

                    m_MTD_prevTotalHygienistScheduledTime += provider.MTD_prevProviderScheduledTime;
                    m_MTD_totalHygienistScheduledTime += provider.MTD_providerScheduledTime;
                    Next_totalHygienistScheduledTime += provider.Next_providerScheduledTime;
                    m_YTD_totalHygienistScheduledTime += provider.YTD_providerScheduledTime;
                }
            }

            // Time totals are rounded to 2 places once, after all providers have been added,
            // rather than per provider.
            m_MTD_prevTotalDentistAvailableTime = Decimal.Round(m_MTD_prevTotalDentistAvailableTime, 2, MidpointRounding.AwayFromZero);
            m_MTD_totalDentistAvailableTime = Decimal.Round(m_MTD_totalDentistAvailableTime, 2, MidpointRounding.AwayFromZero);
            Next_totalDentistAvailableTime = Decimal.Round(Next_totalDentistAvailableTime, 2, MidpointRounding.AwayFromZero);
            m_YTD_totalDentistAvailableTime = Decimal.Round(m_YTD_totalDentistAvailableTime, 2, MidpointRounding.AwayFromZero);
            m_MTD_prevTotalDentistScheduledTime = Decimal.Round(m_MTD_prevTotalDentistScheduledTime, 2, MidpointRounding.AwayFromZero);
            m_MTD_totalDentistScheduledTime = Decimal.Round(m_MTD_totalDentistScheduledTime, 2, MidpointRounding.AwayFromZero);
            Next_totalDentistScheduledTime = Decimal.Round(Next_totalDentistScheduledTime, 2, MidpointRounding.AwayFromZero);
            m_YTD_totalDentistScheduledTime = Decimal.Round(m_YTD_totalDentistScheduledTime, 2, MidpointRounding.AwayFromZero);

            m_MTD_prevTotalHygienistAvailableTime = Decimal.Round(m_MTD_prevTotalHygienistAvailableTime, 2, MidpointRounding.AwayFromZero);
            m_MTD_totalHygienistAvailableTime = Decimal.Round(m_MTD_totalHygienistAvailableTime, 2, MidpointRounding.AwayFromZero);
            Next_totalHygienistAvailableTime = Decimal.Round(Next_totalHygienistAvailableTime, 2, MidpointRounding.AwayFromZero);
            m_YTD_totalHygienistAvailableTime = Decimal.Round(m_YTD_totalHygienistAvailableTime, 2, MidpointRounding.AwayFromZero);
            m_MTD_prevTotalHygienistScheduledTime = Decimal.Round(m_MTD_prevTotalHygienistScheduledTime, 2, MidpointRounding.AwayFromZero);
            m_MTD_totalHygienistScheduledTime = Decimal.Round(m_MTD_totalHygienistScheduledTime, 2, MidpointRounding.AwayFromZero);
            Next_totalHygienistScheduledTime = Decimal.Round(Next_totalHygienistScheduledTime, 2, MidpointRounding.AwayFromZero);
            m_YTD_totalHygienistScheduledTime = Decimal.Round(m_YTD_totalHygienistScheduledTime, 2, MidpointRounding.AwayFromZero);

            // Total scheduled hours are the sum of the already-rounded dentist and hygienist
            // figures, rounded again to 2 places.
            decimal temp;
            // For example, dentist 120.00 plus hygienist 80.50 gives 200.50. Because each part was
            // rounded first, the result can differ from rounding the raw sum by a hundredth.
            temp = (m_MTD_prevTotalDentistScheduledTime + m_MTD_prevTotalHygienistScheduledTime);
            MTD_prevTotalScheduledHours = Decimal.Round(temp, 2, MidpointRounding.AwayFromZero);
            temp = (m_MTD_totalDentistScheduledTime + m_MTD_totalHygienistScheduledTime);
            MTD_totalScheduledHours = Decimal.Round(temp, 2, MidpointRounding.AwayFromZero);
            temp = (Next_totalDentistScheduledTime + Next_totalHygienistScheduledTime);
            Next_totalScheduledHours = Decimal.Round(temp, 2, MidpointRounding.AwayFromZero);
            temp = (m_YTD_totalDentistScheduledTime + m_YTD_totalHygienistScheduledTime);
            YTD_totalScheduledHours = Decimal.Round(temp, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// An id listed in the AssignDentist entry is a dentist. Otherwise, if the id is not in the
        /// AssignHygienest entry, the provider record's type decides. An id listed under hygienists
        /// and not under dentists is never a dentist.
        /// </summary>
        public bool ProviderIsDentist(string providerId)
        {
            // The result starts false and becomes true only when an id matches the dentist list or
            // a dentist-type record.
            bool retVal = false;
            // The loop does not stop at the first match. Any entry that equals the id sets the
            // result to true.
            foreach (string dent in m_dentists)
            {
                // The comparison is ordinal and case-sensitive, and no whitespace is trimmed. An
                // entry such as " D1" after a comma does not match "D1".
                if (String.Compare(dent, providerId) == 0)
                    retVal = true;
            }

            // The record lookup is skipped for ids listed as hygienists, so the configured list
            // overrides the stored type.
            if (retVal == false && !ProviderIsHygienists(providerId))
            {
                // The loop stops at the first matching record of dentist type.
                for (int i = 0; i < m_providers.Count && !retVal; i++)
                {
                    // Records are taken by position from the collection loaded in the constructor,
                    // and each is cast to ProviderRecord before its fields are read.
                    ProviderRecord provider = m_providers[i] as ProviderRecord;
                    // Both the id and the stored provider type must match for the fallback to
                    // count the provider as a dentist.
                    if (string.Compare(provider.ProviderId, providerId) == 0 && provider.ProviderType == EProviderType.Dentist)
                        retVal = true;
                }
            }

            return retVal;
        }
        /// <summary>
        /// This is used only by ProviderIsDentist to decide whether the record-type fallback is
        /// skipped. An id on both lists is still a dentist, because the dentist list is checked
        /// first.
        /// </summary>
        private bool ProviderIsHygienists(string provID)
        {
            bool retVal = false;

            // The matching follows the same rules as the dentist list: String.Compare against each
            // entry, with no trimming and no early exit.
            foreach (string hyg in m_hygienists)
            {
                if (String.Compare(hyg, provID) == 0)
                    retVal = true;
            }

            return retVal;
        }

        /// <summary>
        /// This is loaded once in the constructor. FilterProviders enumerates it, and
        /// ProviderIsDentist indexes into it as the record-type fallback.
        /// </summary>
        Dtx.Persist.EntityCollection m_providers;
        /// <summary>
        /// These are the dentist ids split from the AssignDentist setting. An id listed here is a
        /// dentist whatever its stored record type.
        /// </summary>
        string[] m_dentists;
        /// <summary>
        /// These are the hygienist ids split from the AssignHygienest setting. A listed id bypasses
        /// the record-type fallback.
        /// </summary>
        string[] m_hygienists;

        /// <summary>
        /// This is shared by every ProviderData built in FilterProviders.
        /// </summary>
        PracticeSchedule m_practiceSchedule;
        /// <summary>
        /// This is shared by every ProviderData and also backs the practice scheduled-time getters.
        /// </summary>
        AppointmentData m_appointmentData;

        /// <summary>
        /// This is passed to each ProviderData, to ProductionData and to CollectionsData, and
        /// CalculatePercents reads and writes its Patient_Data.
        /// </summary>
        DatabaseData m_databaseData;
        /// <summary>
        /// FilterProviders reads the selection flags and the per-id selection checks from this.
        /// </summary>
        KPIOption m_databaseFilterOptions;
        /// <summary>
        /// This is assigned in LoadAndCalculateData and read by the production strings and the
        /// hourly averages.
        /// </summary>
        ProductionData m_prodData;
    }
}
