/*
 * Builds per-provider schedule figures for a diagnostic report. These cover available days and
 * available time from schedule records, scheduled appointment time, and broken appointments, each
 * split into previous-month, report-month, next-month and year-to-date buckets. The constructor
 * loads the provider's weekly and default schedule records and then runs the three Fill methods
 * once, so every figure is fixed at construction and the properties only read it. Available time
 * walks the range week by week. For each day it decides whether the provider works by layering
 * practice and provider records. It then takes each start/end slot from the first of those records
 * that has a non-zero end.
 */
using System;
using Dtx.Persist;
using Dtx.XMLEngine;
using Dtx.BizRules.Production;
using Dtx.BizRules.Practice;
using Dtx;
using Dtx.Truncation;
using Dtx.PORep.Production;

namespace RptPracticeDiagnostic
{
	class ProviderSchedule
	{
		/// <summary>
		/// Counts of working days in steps of 0.5. AddDayToProduction adds 0.5 for a day with any
		/// whole unit from GetHoursScheduledInDay and another 0.5 when that count reaches 5. No
		/// next-month day count is kept.
		/// </summary>
		decimal m_MTD_prevProviderAvailableDays;
		decimal m_MTD_providerAvailableDays;
		decimal m_YTD_providerAvailableDays;
		
		decimal m_MTD_prevProviderAvailableTime;
		decimal m_MTD_providerAvailableTime;
		decimal m_Next_providerAvailableTime;
		decimal m_YTD_providerAvailableTime;

		/// <summary>
		/// These hold raw sums of AppointLen, and the matching public getters divide by 60 on every
		/// read.
		/// </summary>
		decimal m_MTD_prevTotalProviderScheduledTime;
		decimal m_MTD_totalProviderScheduledTime;
		decimal m_Next_totalProviderScheduledTime;
		decimal m_YTD_totalProviderScheduledTime;
		
		string m_providerID;

		//Date
		DateTime m_reportMonthDate;
		DateTime m_previousMonthDate;


		EntityCollection m_defaultScheduleCollection;
		RscUseRecord m_defaultSchedule;
		
		EntityCollection m_scheduledWeeks;

		PracticeSchedule m_practiceSchedule;

		/// <summary>
		/// Both arrays start all true and are overwritten per weekday by
		/// GetPracticeAndProviderDaysOff before the weeks are walked.
		/// </summary>
		bool[] m_defaultProviderDaysOpen;
		bool[] m_defaultPracticeDaysOpen;

		AppointmentData m_appointmentData;
		DatabaseData m_databaseData;

		/// <summary>
		/// The broken-appointment hour totals are accumulated unrounded and then rounded to two
		/// places once, at the end of FillBrokenAppointments.
		/// </summary>
		public decimal MTD_prevProviderBrokenAppointments { get; set; }
		public decimal MTD_providerBrokenAppointments { get; set; }
		public decimal Next_providerBrokenAppointments { get; set; }
		public decimal YTD_providerBrokenAppointments { get; set; }
		
		public decimal MTD_prevProviderBrokenApptScheduledHours { get; set; }
		public decimal MTD_providerBrokenApptScheduledHours { get; set; }
		public decimal Next_providerBrokenApptScheduledHours { get; set; }
		public decimal YTD_providerBrokenApptScheduledHours { get; set; }
		
		/// <summary>
		/// The order matters. Dates, schedule collections and m_providerID must all be set before
		/// the Fill calls, because those methods read them. DefaultSchedule also reads
		/// m_defaultScheduleCollection lazily.
		/// </summary>
		public ProviderSchedule(string providerID, AppointmentData appointmentData, DatabaseData databaseData)
		{
			m_appointmentData = appointmentData;
			m_databaseData = databaseData;

			m_practiceSchedule = databaseData.m_PracticeSchedule;
			m_reportMonthDate = m_databaseData.m_firstDayOfThisMonth;
			m_previousMonthDate = m_databaseData.m_firstDayOfPreviousMonth;

			// Weekly schedule records for this provider from the earliest schedule week onward.
			// FindProviderRscUseRec searches them by exact date.
			m_scheduledWeeks = Dtx.PORep.Production.RscUseRecord.GetPatByStatusAndVisit(providerID, m_databaseData.m_earliestScheduleWeekDate);

			DateTime date = new DateTime(1900, 1, 1);
			m_defaultScheduleCollection = Dtx.PORep.Production.RscUseRecord.GetDefaultByRscId(providerID, date);

			m_providerID = providerID;

			m_MTD_prevProviderAvailableDays = 0.0m;
			m_MTD_providerAvailableDays		= 0.0m;
			m_YTD_providerAvailableDays		= 0.0m;
			
			m_MTD_prevProviderAvailableTime	= 0.0m;
			m_MTD_providerAvailableTime		= 0.0m;
			m_Next_providerAvailableTime	= 0.0m;
			m_YTD_providerAvailableTime		= 0.0m;
			
			m_MTD_prevTotalProviderScheduledTime = 0.0m;
			m_MTD_totalProviderScheduledTime = 0.0m;
			m_Next_totalProviderScheduledTime = 0.0m;
			m_YTD_totalProviderScheduledTime = 0.0m;
			
			MTD_prevProviderBrokenAppointments = 0.0m;
			MTD_providerBrokenAppointments = 0.0m;
			Next_providerBrokenAppointments = 0.0m;
			YTD_providerBrokenAppointments = 0.0m;
			
			MTD_prevProviderBrokenApptScheduledHours = 0.0m;
			MTD_providerBrokenApptScheduledHours = 0.0m;
			Next_providerBrokenApptScheduledHours = 0.0m;
			YTD_providerBrokenApptScheduledHours = 0.0m;

			m_defaultProviderDaysOpen = new bool[] { true, true, true, true, true, true, true };
			m_defaultPracticeDaysOpen = new bool[] { true, true, true, true, true, true, true };
			
			// FillAvailableDays runs first; the other two Fill methods do not depend on its
			// results.
			FillAvailableDays();
			FillScheduledTime();
			FillBrokenAppointments();
		}

		private void FillAvailableDays()
		{
			DateTime currentWeek = m_databaseData.m_earliestScheduleWeekDate;
			GetPracticeAndProviderDaysOff();

			// Steps in whole weeks from the earliest schedule week. Any week that starts on or
			// before the last day of next month is processed. Days outside the reporting window
			// are filtered later in FillWeek.
			while (currentWeek <= m_databaseData.m_lastDayOfNextMonth)
			{
				FillWeek(currentWeek);
				currentWeek = currentWeek.AddDays(7.0);
			}
			
		}

		/// <summary>
		/// Only appointments for this provider count. The buckets are independent checks, so one
		/// appointment can land in both the report month and year-to-date.
		/// </summary>
		private void FillScheduledTime()
		{
			EntityCollection appointmentList = m_appointmentData.GetAppointmentRecords();

			foreach (Dtx.PORep.Production.ApptRecord appt in appointmentList)
			{
				if (appt.ProviderId == m_providerID)
				{
					if (appt.Date >= m_previousMonthDate && appt.Date < m_reportMonthDate)
					{
						m_MTD_prevTotalProviderScheduledTime += appt.AppointLen;
					}
					
					if (appt.Date >= m_reportMonthDate && appt.Date < m_databaseData.m_firstDayOfNextMonth)
					{
						m_MTD_totalProviderScheduledTime += appt.AppointLen;
					}
					
					// The next-month range uses an inclusive upper bound on the last day, while
					// the other ranges are half-open on the first day of the following month.
					if (appt.Date >= m_databaseData.m_firstDayOfNextMonth && appt.Date <= m_databaseData.m_lastDayOfNextMonth)
					{
						m_Next_totalProviderScheduledTime += appt.AppointLen;
					}
					
					// Year-to-date starts at m_appointmentData.BeginningOfYear here, whereas
					// AddDayToProduction uses m_databaseData.m_firstDayOfYear.
					if (appt.Date >= m_appointmentData.BeginningOfYear && appt.Date < m_databaseData.m_firstDayOfNextMonth)
					{
						m_YTD_totalProviderScheduledTime += appt.AppointLen;
					}
				
				}
			}
		}

		/// <summary>
		/// Buckets broken appointments by BrokenDate rather than appointment date. Each one adds 1
		/// to a count and AppointLen / 60 to an hours total.
		/// </summary>
		private void FillBrokenAppointments()
		{
			EntityCollection brokenApptList = m_appointmentData.BrokenApptRecords;

			foreach (Dtx.PORep.Production.ApptRecord appt in brokenApptList)
			{
				if ((appt.ProviderId == m_providerID) && (appt.Status == 100))//status 100 == broken statusvalue
				{
					if (appt.BrokenDate >= m_previousMonthDate && appt.BrokenDate < m_reportMonthDate)
					{
						MTD_prevProviderBrokenAppointments++;
						MTD_prevProviderBrokenApptScheduledHours += appt.AppointLen / 60.0m;
					}
					
					if (appt.BrokenDate >= m_reportMonthDate && appt.BrokenDate < m_databaseData.m_firstDayOfNextMonth )
					{
						MTD_providerBrokenAppointments++;
						MTD_providerBrokenApptScheduledHours += appt.AppointLen / 60.0m;
					}
						
					if (appt.BrokenDate >= m_databaseData.m_firstDayOfNextMonth && appt.BrokenDate <= m_databaseData.m_lastDayOfNextMonth)
					{
						Next_providerBrokenAppointments++;
						Next_providerBrokenApptScheduledHours += appt.AppointLen / 60.0m;
					}
					

					if (appt.BrokenDate >= m_appointmentData.BeginningOfYear && appt.BrokenDate < m_databaseData.m_firstDayOfNextMonth)
					{
						YTD_providerBrokenAppointments++;
						YTD_providerBrokenApptScheduledHours += appt.AppointLen / 60.0m;
					} 
				}
			}
			// Rounds after summing, so per-appointment fractions do not drift. For example,
			// lengths 10 and 10 give 0.1666… each, which sum to 0.3333… and round to 0.33.
			MTD_prevProviderBrokenApptScheduledHours = Decimal.Round(MTD_prevProviderBrokenApptScheduledHours, 2, MidpointRounding.AwayFromZero);
			MTD_providerBrokenApptScheduledHours = Decimal.Round(MTD_providerBrokenApptScheduledHours, 2, MidpointRounding.AwayFromZero);
			Next_providerBrokenApptScheduledHours = Decimal.Round(Next_providerBrokenApptScheduledHours, 2, MidpointRounding.AwayFromZero);
			YTD_providerBrokenApptScheduledHours = Decimal.Round(YTD_providerBrokenApptScheduledHours, 2, MidpointRounding.AwayFromZero);
		}
		
		/// <summary>
		/// Fills the two day-open arrays for indices 0 to 6 from the provider default schedule and
		/// the practice default schedule, via IsPracticeOpen.
		/// </summary>
		private void GetPracticeAndProviderDaysOff()
		{
			for(int dayOfWeek = 0; dayOfWeek < 7; dayOfWeek++)
			{
				m_defaultProviderDaysOpen[dayOfWeek] = IsPracticeOpen(this.DefaultSchedule, dayOfWeek);
				m_defaultPracticeDaysOpen[dayOfWeek] = IsPracticeOpen(m_practiceSchedule.PracticeDefaultSchedule, dayOfWeek);
			}
		}

		/// <summary>
		/// Both records are looked up once, using the week's first date, and then reused for all
		/// seven days of that week.
		/// </summary>
		private void FillWeek(DateTime currentWeek)
		{
			bool dayIsWork = false;
			DateTime day = currentWeek;
			RscUseRecord practiceSchedule = m_practiceSchedule.FindProviderRscUseRec(day);

			RscUseRecord providerSchedule = FindProviderRscUseRec(day);
			// dayOfWeek here is the offset from the week's start date. AddDayToProduction instead
			// derives its weekday from day.DayOfWeek.
			for (int dayOfWeek = 0; dayOfWeek < 7; dayOfWeek++)
			{
				day = currentWeek.AddDays(dayOfWeek);

				// Practice holidays and days outside the production window are skipped entirely,
				// so they add neither time nor days.
				if (DayIsWithinTimeFrame(day) && !m_practiceSchedule.IsPracticeHoliday(day))
				{
					dayIsWork = DoesProviderWorkOnDay(dayOfWeek, practiceSchedule, providerSchedule);
					if (dayIsWork)
					{
						AddDayToProduction(day, providerSchedule, practiceSchedule);
					}
				}
			}
			
		}

		/// <summary>
		/// Each check runs only while dayIsWork is still true, so once any layer says no, the day
		/// stays non-working. The layers are, in order: practice default, practice weekly record,
		/// provider default, provider weekly record.
		/// </summary>
		private bool DoesProviderWorkOnDay(int dayOfWeek, RscUseRecord todaysPracticeRec, RscUseRecord todaysProviderRec)
		{
			bool dayIsWork = true;
			// Clamps dayOfWeek into 0..6, so the array indexes below stay in range.
			if (dayOfWeek < 0)
			{
				dayOfWeek = 0;
			}
			if (dayOfWeek > 6)
			{
				dayOfWeek = 6;
			}

			if (dayIsWork && m_practiceSchedule.PracticeDefaultSchedule != null)
			{
				if (dayOfWeek == 0)
				{
					dayIsWork = (m_practiceSchedule.PracticeDefaultSchedule.DayUseType[5] < 0xff);
				}
				else
				{
					// For dayOfWeek 1 to 6 the index is 4, 10, 16, 22, 28 or 34. Index 0 reads
					// DayUseType[5] instead.
					dayIsWork = (m_practiceSchedule.PracticeDefaultSchedule.DayUse[6 * dayOfWeek - 2] < 0xff);
				}
			}

			// A weekly record counts only when its Date is after EarlyDate. Then bit 0x2 of that
			// weekday's DayUseType marks the day as off. For example, a value of 3 gives 3 & 2 =
			// 2, so the day is not worked.
			if (dayIsWork && todaysPracticeRec != null && todaysPracticeRec.Date > m_databaseData.EarlyDate)
			{
				byte dayUseType =	(byte)(todaysPracticeRec.DayUseType[dayOfWeek] & 0x2);
				if (dayUseType == 2)
				{
					dayIsWork = false;
				}
				else
				{
					dayIsWork = true;
				}
			}

			if (dayIsWork && DefaultSchedule != null)
			{
				if (dayOfWeek == 0)
				{
					dayIsWork = (DefaultSchedule.DayUseType[5] < 0xff);
				}
				else
				{
					dayIsWork = (DefaultSchedule.DayUse[6 * dayOfWeek - 2] < 0xff);
				}
			}

			if (dayIsWork && todaysProviderRec != null && todaysProviderRec.Date > m_databaseData.EarlyDate)
			{
				byte dayUseType =	(byte)(todaysProviderRec.DayUseType[dayOfWeek] & 0x2);
				if (dayUseType == 2)
				{
					dayIsWork = false;
				}
				else
				{
					dayIsWork = true;
				}
			}

			return dayIsWork;
		}

		/// <summary>
		/// Builds one day's three start/end slots, each held as two bytes. Both schedule helpers
		/// then measure the day, and the result goes into the period buckets.
		/// </summary>
		private void AddDayToProduction(DateTime day, RscUseRecord provUseRec, RscUseRecord pracUseRec)
		{
			int dayOfWeek = (int)day.DayOfWeek;

			int arrayIndex;

			byte[] startWork = new byte[6];
			byte[] endWork = new byte[6];


			// The provider arrays are requested with false and the practice arrays with true as
			// the second argument.
			byte[] provStartWork = provUseRec.GetBeginTimeArray(dayOfWeek, false);
			byte[] provEndWork = provUseRec.GetEndTimeArray(dayOfWeek, false);

			byte[] defStartWork = DefaultSchedule.GetBeginTimeArray(dayOfWeek, false);
			byte[] defEndWork = DefaultSchedule.GetEndTimeArray(dayOfWeek, false);

			byte[] pracStartWork = pracUseRec.GetBeginTimeArray(dayOfWeek, true);
			byte[] pracEndWork = pracUseRec.GetEndTimeArray(dayOfWeek, true);

			byte[] pracDefStartWork = m_practiceSchedule.PracticeDefaultSchedule.GetBeginTimeArray(dayOfWeek, true);
			byte[] pracDefEndWork = m_practiceSchedule.PracticeDefaultSchedule.GetEndTimeArray(dayOfWeek, true);

			// For each slot, pairs 0-1, 2-3 and 4-5, the first source whose end pair is non-zero
			// wins. The order is the provider weekly record, then the provider default, then the
			// practice weekly record, and finally the practice default. The practice default is
			// used even if it is also zero.
			for (arrayIndex = 0; arrayIndex < 6; arrayIndex += 2)
			{
				if(provEndWork[arrayIndex + 1] != 0 || provEndWork[arrayIndex] != 0)
				{
					startWork[arrayIndex] = provStartWork[arrayIndex];
					startWork[arrayIndex + 1] = provStartWork[arrayIndex + 1];

					endWork[arrayIndex] = provEndWork[arrayIndex];
					endWork[arrayIndex + 1] = provEndWork[arrayIndex + 1];
				}
				else if( defEndWork[arrayIndex + 1] != 0 || defEndWork[arrayIndex] != 0 )
				{
					startWork[arrayIndex] = defStartWork[arrayIndex];
					startWork[arrayIndex + 1] = defStartWork[arrayIndex + 1];

					endWork[arrayIndex] = defEndWork[arrayIndex];
					endWork[arrayIndex + 1] = defEndWork[arrayIndex + 1];
				}
				else if (pracEndWork[arrayIndex + 1] != 0 || pracEndWork[arrayIndex] != 0)
				{
					startWork[arrayIndex] = pracStartWork[arrayIndex];
					startWork[arrayIndex + 1] = pracStartWork[arrayIndex + 1];

					endWork[arrayIndex] = pracEndWork[arrayIndex];
					endWork[arrayIndex + 1] = pracEndWork[arrayIndex + 1];
				}
				else
				{
					startWork[arrayIndex] = pracDefStartWork[arrayIndex];
					startWork[arrayIndex + 1] = pracDefStartWork[arrayIndex + 1];

					endWork[arrayIndex] = pracDefEndWork[arrayIndex];
					endWork[arrayIndex + 1] = pracDefEndWork[arrayIndex + 1];
				}
			}

			// Both values come from the same slot differences. One is a decimal quotient and the
			// other an integer one. For example, a span of 59 gives 4.9166… time but only 4 whole
			// units, so the day counts as 0.5.
			decimal availableDayTime = GetTimeScheduled(startWork, endWork);
			int availableHoursInDay = GetHoursScheduledInDay(startWork, endWork);

			if (day < m_reportMonthDate && day >= m_previousMonthDate)
			{
				m_MTD_prevProviderAvailableTime += availableDayTime;

				if (availableHoursInDay > 0)
				{
					m_MTD_prevProviderAvailableDays += 0.5m;
				}
				if (availableHoursInDay >= 5)
				{
					m_MTD_prevProviderAvailableDays += 0.5m;
				}
			}
			else if (day >= m_reportMonthDate && day < m_databaseData.m_firstDayOfNextMonth)
			{
				m_MTD_providerAvailableTime += availableDayTime;

				if (availableHoursInDay > 0)
				{
					m_MTD_providerAvailableDays += 0.5m;
				}
				if (availableHoursInDay >= 5)
				{
					m_MTD_providerAvailableDays += 0.5m;
				}
			}
			else if ((day.Month == m_databaseData.m_firstDayOfNextMonth.Month) && (day.Year == m_databaseData.m_firstDayOfNextMonth.Year))
			{
				m_Next_providerAvailableTime += availableDayTime;
			}

			// Year-to-date is tested separately from the month branches, so report-month and
			// previous-month days of the same year count twice: once in their month and once here.
			if (day >= m_databaseData.m_firstDayOfYear && day < m_databaseData.m_firstDayOfNextMonth)
			{
				m_YTD_providerAvailableTime += availableDayTime;

				if (availableHoursInDay > 0)
				{
					m_YTD_providerAvailableDays += 0.5m;
				}
				if (availableHoursInDay >= 5)
				{
					m_YTD_providerAvailableDays += 0.5m;
				}
			}
			
		}

		/// <summary>
		/// Sums three end-minus-start differences of GetMinuteInterval values and divides by 12.
		/// For example, one slot from (96,0) to (144,0) gives 48 / 12 = 4.0.
		/// </summary>
		private decimal GetTimeScheduled(byte[] dayStartSchedule, byte[] dayEndSchedule)
		{
			decimal availableTime = 0.0m;

			decimal endTime = 0.0m;

			endTime = GetMinuteInterval(dayEndSchedule[0], dayEndSchedule[1]) - GetMinuteInterval(dayStartSchedule[0], dayStartSchedule[1]);
			endTime += GetMinuteInterval(dayEndSchedule[2], dayEndSchedule[3]) - GetMinuteInterval(dayStartSchedule[2], dayStartSchedule[3]);
			endTime += GetMinuteInterval(dayEndSchedule[4], dayEndSchedule[5]) - GetMinuteInterval(dayStartSchedule[4], dayStartSchedule[5]);

			availableTime = endTime / 12.0m;

			return availableTime;
		}

		/// <summary>
		/// Returns the weekly record whose Date equals the given day exactly and whose RscType is
		/// 1. The loop stops at the first match. With no match it returns DefaultSchedule, so the
		/// result is never null.
		/// </summary>
		private RscUseRecord FindProviderRscUseRec(DateTime day)
		{
			int i = 0, recIndex = 0;
			bool foundIt = false;

			for (i = 0; (i < m_scheduledWeeks.Count) && (!foundIt); ++i)
			{
				if ((m_scheduledWeeks[i] as RscUseRecord).Date == day && (m_scheduledWeeks[i] as RscUseRecord).RscType == 1)
				{
					foundIt = true;
					recIndex = i;
				}
			}

			if (foundIt)
			{
				return (RscUseRecord) m_scheduledWeeks[recIndex];
			}

			return this.DefaultSchedule;
		}

		/// <summary>
		/// The window is inclusive at both ends, from the earliest production date to the last day
		/// of next month.
		/// </summary>
		private bool DayIsWithinTimeFrame(DateTime day)
		{
			bool withinTimeFrame = false;

			if (day >= m_databaseData.m_earliestProductionDate && day <= m_databaseData.m_lastDayOfNextMonth)
			{
				withinTimeFrame = true;
			}
			
			return withinTimeFrame;
		}

		/// <summary>
		/// Used only for the default schedules. When the record's Date has a year above 1700, the
		/// day is open only if its DayUseType byte is 0. Otherwise it uses the same layout test as
		/// DoesProviderWorkOnDay.
		/// </summary>
		private bool IsPracticeOpen(RscUseRecord  record, int dayOfWeek)
		{
			//delphi default was true
			bool dayIsOpen = true;

			if (record.Date.Year > 1700)
			{
				dayIsOpen = ((record.DayUseType[dayOfWeek]) == 0);
			}
			else
			{
				if (dayOfWeek == 0)
				{
					dayIsOpen = (record.DayUseType[5] < 0xff);
				}
				else
				{
					dayIsOpen = (record.DayUse[6 * dayOfWeek - 2] < 0xff);
				}
			}

			return dayIsOpen;
		}

		/// <summary>
		/// Same sum as GetTimeScheduled, but integer division truncates. For example, 59 / 12 = 4
		/// and 60 / 12 = 5.
		/// </summary>
		private int GetHoursScheduledInDay(byte[] dayStartSchedule, byte[] dayEndSchedule)
		{
			int returnHours = 0;

			int endTime = 0;

			endTime = GetMinuteInterval(dayEndSchedule[0], dayEndSchedule[1]) - GetMinuteInterval(dayStartSchedule[0], dayStartSchedule[1]);
			endTime += GetMinuteInterval(dayEndSchedule[2], dayEndSchedule[3]) - GetMinuteInterval(dayStartSchedule[2], dayStartSchedule[3]);
			endTime += GetMinuteInterval(dayEndSchedule[4], dayEndSchedule[5]) - GetMinuteInterval(dayStartSchedule[4], dayStartSchedule[5]);

			returnHours = endTime / 12;

			return returnHours;
		}

		/// <summary>
		/// Reads the pair as a low byte plus a high byte that may only be 0 or 1. For example,
		/// (32,1) gives 288 and (32,0) gives 32. Any high byte of 2 or more yields 0.
		/// </summary>
		private int GetMinuteInterval(byte byte1, byte byte2)
		{
			int returnVal = 0;

			if (byte2 <= 1)
			{
				if (byte2 == 1)
				{
					returnVal += 0x100;
				}
				returnVal += byte1;
			}

			return returnVal;
		}

		/// <summary>
		/// Lazily chosen and cached. It is the first record returned for this provider, or, if
		/// there are none, a new record with SetupDefaultPracticeSchedule applied.
		/// </summary>
		public RscUseRecord DefaultSchedule
		{
			get
			{
				if (m_defaultSchedule == null)
				{
					if (m_defaultScheduleCollection != null && m_defaultScheduleCollection.Count > 0)
					{
						m_defaultSchedule = (RscUseRecord) m_defaultScheduleCollection[0];
					}
					else
					{
						m_defaultSchedule = new RscUseRecord();
						m_defaultSchedule.SetupDefaultPracticeSchedule();
					}
				}
				return m_defaultSchedule;
			}
		}
		EntityCollection ScheduledWeeks
		{
			get
			{
				return m_scheduledWeeks;
			}
		}

		//Date

		public DateTime PreviousMonthDate
		{
			get
			{
				return m_previousMonthDate;
			}
		}
		
		public decimal MTD_prevProviderAvailableDays
		{
			get
			{
				return m_MTD_prevProviderAvailableDays;
			}
		}
		public decimal MTD_providerAvailableDays
		{
			get
			{
				return m_MTD_providerAvailableDays;
			}
		}
		public decimal YTD_providerAvailableDays
		{
			get
			{
				return m_YTD_providerAvailableDays;
			}
		}
		public decimal MTD_prevProviderAvailableTime
		{
			get
			{
				return m_MTD_prevProviderAvailableTime;
			}
		}
		public decimal MTD_providerAvailableTime
		{
			get
			{
				return m_MTD_providerAvailableTime;
			}
		}
		public decimal Next_providerAvailableTime
		{
			get
			{
				return m_Next_providerAvailableTime;
			}
		}
		public decimal YTD_providerAvailableTime
		{
			get
			{
				return m_YTD_providerAvailableTime;
			}
		}
		/// <summary>
		/// Divides the raw AppointLen sum by 60 on each read. For example, a sum of 90 returns 1.5.
		/// </summary>
		public decimal MTD_prevTotalProviderScheduledTime
		{
			get
			{
				return m_MTD_prevTotalProviderScheduledTime / 60.0m;
			}
		}
		public decimal MTD_totalProviderScheduledTime
		{
			get
			{
				return m_MTD_totalProviderScheduledTime / 60.0m;
			}
		}
		public decimal Next_totalProviderScheduledTime
		{
			get
			{
				return m_Next_totalProviderScheduledTime / 60.0m;
			}
		}
		public decimal YTD_totalProviderScheduledTime
		{
			get
			{
				return m_YTD_totalProviderScheduledTime / 60.0m;
			}
		}

	}
}
