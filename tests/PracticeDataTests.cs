/*
 * Tests how DatabaseData gathers the sample practice's figures as of 20 November 2026 under
 * various options. Options builds a fresh copy of the default theme's options, fixed to that day
 * and to the sample's providers, billing types and care types, and each test can change it
 * further. Gather then runs the steps in the order the load needs: dialog data, structures and
 * dates, then the database load under a shown status window. Some tests first add rows to the
 * practice's XML tables with AddRow or edit PracticeRecord.xml, and each test gets its own
 * practice folder, removed again by Dispose.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Dtx.XMLEngine;
using RptPracticeDiagnostic;
using Xunit;

namespace Tests
{
    /// <summary>Gathering the figures of the sample practice as of 20 November 2026.</summary>
    public class PracticeDataTests : IDisposable
    {
        private readonly string practice = Ui.NewPractice(sample: true);

        public void Dispose()
        {
            Directory.Delete(practice, true);
        }

        /// <summary>The default options (by entry date, fiscal year from July), changed by change.</summary>
        internal static KPIOption Options(Action<KPIOption> change = null)
        {
            var gen = new XLMGenerator();
            // Sending the default theme through ToXML and ToClass gives a KPIOption apart from the
            // theme object, so the changes below leave the default theme as it is.
            var options = (KPIOption)gen.ToClass(typeof(KPIOption), gen.ToXML(KPISettingManager.TheInstance.GetDefaultTheme()));
            options.SpecificDay = new DateTime(2026, 11, 20);
            options.AllDentistIDs = new List<string> { "DDS1", "DDS2" };
            options.AllHygienistIDs = new List<string> { "HYG1" };
            options.AllBillingTypeIDs = new List<int> { 1, 2 };
            options.AllContinuingCareTypesStrings = new List<string> { "PROPHY", "PERIO" };
            // No continuing care type is selected.
            options.ContinuingCareTypesSelectedStrings = new string[0];
            if (change != null)
                change(options);
            return options;
        }

        /// <summary>Adds a row to one of the practice's tables.</summary>
        private void AddRow(string table, string row)
        {
            string file = Path.Combine(practice, table + ".xml");
            // The row goes just before the closing tag of the table's root element; for
            // "ReferralActsRec" the text "</ReferralActsRec>" is replaced by the row, a line break
            // and the same tag, so the file must contain that tag.
            File.WriteAllText(file, File.ReadAllText(file).Replace("</" + table + ">", row + "\n</" + table + ">"));
        }

        internal static DatabaseData Gather(KPIOption options, bool cancel = false)
        {
            var data = new DatabaseData();
            data.LoadDialogData();
            // The structures and dates come from the options and have to be set up before
            // LoadDatabaseData runs.
            data.InitStructuresAndDates(options);
            using (var status = new ReportStatusForm())
            {
                status.Show();
                if (cancel)
                    ((Button)status.Controls["cancelButton"]).PerformClick();
                Assert.Equal(!cancel, data.LoadDatabaseData(status));
            }
            return data;
        }

        [Fact]
        public void GathersTheFiguresOfAPractice()
        {
            // The new patient of November was referred by a patient and by a doctor as well.
            AddRow("ReferralActsRec", "<Row PatientId=\"3\" ReferralId=\"1\" RefActDate=\"2026-11-03\" ByType=\"DrOther\" ProviderType=\"Dentist\" />");
            DatabaseData data = Gather(Options());
            ProductionData production = data.m_allProviders.ProductionData;

            // The practice's fiscal year begins in July, so as of 20 November 2026 the year starts
            // on 1 July 2026.
            Assert.Equal(new DateTime(2026, 7, 1), data.m_firstDayOfYear);
            Assert.Equal(new[] { 500m, 1200m, 2700m }, new[] { production.MTD_prevTotalDentistProduction, production.MTD_totalDentistProduction, production.YTD_totalDentistProduction });
            Assert.Equal(new[] { 120m, 95m, 500m }, new[] { production.MTD_prevTotalHygienistProduction, production.MTD_totalHygienistProduction, production.YTD_totalHygienistProduction });
            // The courtesy discount counts as production, the finance charge too.
            Assert.Equal(-45m, production.MTD_productionAdjustments);
            Assert.Equal(-350m, data.m_allProviders.CollectionsData.MTD_totalCollections);
            Assert.Equal(-650m, data.m_allProviders.CollectionsData.YTD_totalCollections);
            // Two dentists on the weekdays of November less the 26th, a practice holiday.
            Assert.Equal(40m, data.m_allProviders.MTD_totalDentistAvailableDays);
            Assert.Equal(1m, data.m_allProviders.MTD_prevTotalBrokenAppointments);
            Assert.Equal(3135m, data.AR_balanceData.MTD_ActualAR_Balance);
            Assert.Equal(600m, data.AR_balanceData.MTD_PendingClaim_Balance);
            Assert.Equal(1, data.Patient_Data.MTD_newPatients);
            Assert.Equal(1, data.Patient_Data.MTD_newPatientsReferredBYPatient);
            Assert.Equal(1, data.Patient_Data.MTD_newPatientsReferredBYDrPerson);
            // The patient is referred both ways but counted once among all referrals.
            Assert.Equal(1, data.Patient_Data.MTD_newPatientsReferredBYAll);
            // DDS1 has the one broken appointment of October.
            Assert.Equal(100m, data.m_allProviders.m_providerCollection["DDS1"].MTD_prevProviderBrokenApptsPercentOfTotalBrokenAppts);
        }

        [Fact]
        public void ProcedureDateAndCalendarYearMoveTheFigures()
        {
            ProductionData byDate = Gather(Options(o => o.ByEntryDate = false)).m_allProviders.ProductionData;
            // By procedure date, October's dentist production is 900 and November's 800, against
            // 500 and 1200 by entry date.
            Assert.Equal(900m, byDate.MTD_prevTotalDentistProduction);
            Assert.Equal(800m, byDate.MTD_totalDentistProduction);

            DatabaseData calendar = Gather(Options(o => o.ByFiscalYear = false));
            // With a calendar year, the year starts on 1 January, and the year-to-date dentist
            // production rises from 2700 to 3000.
            Assert.Equal(new DateTime(2026, 1, 1), calendar.m_firstDayOfYear);
            Assert.Equal(3000m, calendar.m_allProviders.ProductionData.YTD_totalDentistProduction);
            Assert.Equal(11, calendar.YTD_Multiplier);

            // Unplanned work done on the as-of day is diagnosed in the month and in the year.
            ProductionData before = Gather(Options()).m_allProviders.ProductionData;
            // A DDS1 procedure of 60.00, done and entered on the as-of day.
            AddRow("CompletedProcedureRecord", "<Row PatientId=\"1\" ProviderId=\"DDS1\" GuarId=\"1\" Date=\"2026-11-20\" CreateDate=\"2026-11-20\" Amount=\"60.00\" />");
            ProductionData onTheDay = Gather(Options()).m_allProviders.ProductionData;
            Assert.Equal(before.MTD_totalAmountOfTxDiagnosed + 60m, onTheDay.MTD_totalAmountOfTxDiagnosed);
            Assert.Equal(before.YTD_totalAmountOfTxDiagnosed + 60m, onTheDay.YTD_totalAmountOfTxDiagnosed);

            // A year from December: November's new patient counts in the previous month.
            string practiceRecord = Path.Combine(practice, "PracticeRecord.xml");
            // Moves the practice's fiscal year start from July to December.
            File.WriteAllText(practiceRecord, File.ReadAllText(practiceRecord).Replace("FiscalMonth=\"7\"", "FiscalMonth=\"12\""));
            DatabaseData december = Gather(Options(o => o.SpecificDay = new DateTime(2026, 12, 10)));
            Assert.Equal(new DateTime(2026, 12, 1), december.m_firstDayOfYear);
            // As of 10 December the year starts on 1 December, so November falls just before it.
            Assert.Equal(1, december.Patient_Data.MTD_prevNewPatients);
        }

        [Fact]
        public void OnlySelectedProvidersAndBillingTypesCount()
        {
            DatabaseData noDentistsData = Gather(Options(o =>
            {
                o.AllDentists = false;
                // "all dentists" is off and only DDS2 is selected.
                o.DentistsSelected = new List<string> { "DDS2" };
            }));
            ProductionData noDentists = noDentistsData.m_allProviders.ProductionData;
            // The selected dentist has no November production, while the hygienist figures still
            // count, at 95.
            Assert.Equal(0m, noDentists.MTD_totalDentistProduction);
            Assert.Equal(95m, noDentists.MTD_totalHygienistProduction);
            // The one active patient of the selected providers (HYG1's) had a recall visit.
            Assert.Equal(100m, noDentistsData.Patient_Data.MTD_percentOfPatientsWithCCVisitWithinVisitSpan);

            ProductionData insurance = Gather(Options(o =>
            {
                o.AllBillingTypes = false;
                // Only billing type 2, insurance billing, counts.
                o.BillingTypesSelected = new List<int> { 2 };
            })).m_allProviders.ProductionData;
            Assert.Equal(800m, insurance.MTD_totalDentistProduction);
            // All 800 of November's dentist production falls under insurance billing, and none of
            // the hygienist production does.
            Assert.Equal(0m, insurance.MTD_totalHygienistProduction);
        }

        [Fact]
        public void CancelInTheStatusWindowOrAnErrorStopsTheGathering()
        {
            // Gather itself asserts that a cancelled load returns false.
            Gather(Options(), cancel: true);

            // A patient table that can't be read: the error is shown and the gathering fails.
            AddRow("RecallPendingRecord", "<Row PatientId=\"1\" RecallId=\"1\" DueDate=\"soon\" />");
            var data = new DatabaseData();
            data.LoadDialogData();
            data.InitStructuresAndDates(Options());
            string message = null;
            using (var status = new ReportStatusForm())
            {
                status.Show();
                // The error appears in a message box while LoadDatabaseData runs, so the load is
                // wrapped in WhenShown; the box is read and closed, and the load must return
                // false.
                Assert.False(Ui.WhenShown(() => data.LoadDatabaseData(status), box =>
                {
                    message = box.Text;
                    box.Close();
                }));
            }
            Assert.NotNull(message);
        }
    }
}
