using System;
using Dtx.Persist;
using Dtx.PORep.Production;

namespace RptPracticeDiagnostic
{
    /// <summary>
    /// The practice's own schedule: its dated weeks from the earliest schedule week on, and its
    /// default schedule, kept as schedule rows of the resource "PRACTICE".
    /// </summary>
    public class PracticeSchedule
    {
        public const string PracticeResourceId = "PRACTICE";

        private EntityCollection m_scheduledWeeks;
        private RscUseRecord m_practiceDefaultSchedule;

        public PracticeSchedule(DateTime earliestScheduleWeekDate)
        {
            m_scheduledWeeks = RscUseRecord.GetPatByStatusAndVisit(PracticeResourceId, earliestScheduleWeekDate);

            // As for a provider, the default schedule is dated before any report date; without
            // one, the standard practice schedule is used.
            EntityCollection defaults = RscUseRecord.GetDefaultByRscId(PracticeResourceId, new DateTime(1900, 1, 1));
            if (defaults != null && defaults.Count > 0)
            {
                m_practiceDefaultSchedule = (RscUseRecord)defaults[0];
            }
            else
            {
                m_practiceDefaultSchedule = new RscUseRecord();
                m_practiceDefaultSchedule.SetupDefaultPracticeSchedule();
            }
        }

        public RscUseRecord PracticeDefaultSchedule
        {
            get { return m_practiceDefaultSchedule; }
        }

        /// <summary>
        /// The practice's week that starts on day, else its default schedule, so it never
        /// returns null.
        /// </summary>
        public RscUseRecord FindProviderRscUseRec(DateTime day)
        {
            foreach (RscUseRecord week in m_scheduledWeeks)
            {
                if (week.Date == day)
                {
                    return week;
                }
            }
            return m_practiceDefaultSchedule;
        }

        /// <summary>
        /// A holiday is marked by bit 0x1 of the day's DayUseType in the practice's week that
        /// holds the day.
        /// </summary>
        public bool IsPracticeHoliday(DateTime day)
        {
            int dayOfWeek = (int)day.DayOfWeek;
            RscUseRecord week = FindProviderRscUseRec(day.Date.AddDays(-dayOfWeek));

            return week != m_practiceDefaultSchedule && (week.DayUseType[dayOfWeek] & 0x1) == 0x1;
        }
    }
}
