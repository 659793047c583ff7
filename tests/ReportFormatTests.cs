/*
 * Checks the formatted report sets from start to finish against a sample practice that is created
 * on disk for each test and deleted by Dispose. Format runs the order the formatter needs: gather
 * the database figures, build a KeyPerformanceFormatter, then call GatherData and FormatData. Row
 * picks one row by a string column, and Titles lists the recommendation titles. The tests cover
 * the practice totals and provider detail, a saved benchmark file that overrides the defaults, and
 * leaving out an unchecked section.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using RptPracticeDiagnostic;
using Xunit;

namespace Tests
{
    /// <summary>The report's data sets, formatted from the sample practice's figures as of 20 November 2026.</summary>
    public class ReportFormatTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for every test, so each test gets a fresh practice, and a
        /// benchmark file written by one test cannot reach another.
        /// </summary>
        private readonly string practice = Ui.NewPractice(sample: true);

        public void Dispose()
        {
            Directory.Delete(practice, true);
        }

        private static KeyPerformanceFormatter Format(KPIOption options)
        {
            DatabaseData data = PracticeDataTests.Gather(options);
            var formatter = new KeyPerformanceFormatter(data.m_allProviders, data);
            formatter.GatherData();
            formatter.FormatData();
            return formatter;
        }

        private static DataRow Row(DataSet set, string table, string column, string value)
        {
            // Single throws when zero rows or more than one row match, so a duplicated or missing
            // name fails the test here.
            return set.Tables[table].Rows.Cast<DataRow>().Single(r => (string)r[column] == value);
        }

        private static string[] Titles(KeyPerformanceFormatter formatter)
        {
            // Reads the column by the name defined in RecommendationsDataSet.
            return formatter.RecommendationsDataSet.Tables["LevelTwoDataTable"].Rows.Cast<DataRow>().Select(r => (string)r["Tilte"]).ToArray();
        }

        [Fact]
        public void FormatsTheReportSetFromThePracticesFigures()
        {
            KeyPerformanceFormatter formatter = Format(PracticeDataTests.Options());

            // Production per active patient (3 patients) of 40 to 60 a month: 120 to 180, midpoint 150.
            DataRow production = Row(formatter.Data_Set, "PracticeTotals", "Name", "Production");
            Assert.Equal("620.00", production["PrevActual"]);
            Assert.Equal("1,295.00", production["Actual"]);
            Assert.Equal("120 - 180", production["BenchMark"]);
            // Variance is the actual value minus the benchmark midpoint: 1,295 − 150 = 1,145.
            Assert.Equal("1,145.00", production["Variance"]);
            // Hygiene's share (7%) is under its 25% - 35% range: footnote 3 and its recommendation.
            DataRow hygiene = Row(formatter.Data_Set, "PracticeTotals", "Name", "Hygienist Production");
            Assert.Equal("25% - 35%", hygiene["BenchMark"]);
            // The same rule applies to percentages: 7% − 30%, the midpoint of 25%–35%, gives −23%.
            Assert.Equal("-23%", hygiene["Variance"]);
            Assert.Contains("If Hygiene Production is down:", Titles(formatter));

            DataRow cover = formatter.CoverpageDataset.Tables["CoverPageInfo"].Rows[0];
            Assert.Equal("Lakeside Family Dental", cover["PracticeName"]);
            Assert.Equal("12 Harbor Road\nLakeside, MI 49116\n(269) 555-0142", cover["PracticeAddressPhone"]);
            Assert.Equal("Entry Date", cover["ProductionBy"]);

            // The provider detail is built from a new gather and calls only FormatData.
            DatabaseData data = PracticeDataTests.Gather(PracticeDataTests.Options());
            var detail = new KeyPrefFormatData(data.m_allProviders, data);
            detail.FormatData();
            DataRow dentists = Row(detail.m_DataSet, "RowInformation", "RowName", "Dentist Production for all selected dentists");
            // The dentists' and hygienists' shares add up to 100%, both for the month (93 + 7) and
            // for the year to date (84 + 16).
            Assert.Equal("93%", dentists["CurMonthPercent"]);
            Assert.Equal("2,700.00", dentists["YTD_Month"]);
            Assert.Equal("84%", dentists["YTD_MonthPercent"]);
            DataRow hygienists = Row(detail.m_DataSet, "RowInformation", "RowName", "Hygienist Production for all selected hygienist");
            Assert.Equal("7%", hygienists["CurMonthPercent"]);
            Assert.Equal("16%", hygienists["YTD_MonthPercent"]);
        }

        [Fact]
        public void SavedBenchmarksTakePrecedenceAndDecideTheFootnotes()
        {
            string defaults = File.ReadAllText(Path.Combine(practice, "DefaultProdBenchmark.xml"));
            // Writes a ProdBenchmark.xml with a hygiene range of 4%–10% next to the defaults, so
            // the formatter has to prefer the saved file over the defaults.
            File.WriteAllText(Path.Combine(practice, "ProdBenchmark.xml"),
                defaults.Replace("<HygTotalProdPRL>0.25<", "<HygTotalProdPRL>0.04<").Replace("<HygTotalProdPRH>0.35<", "<HygTotalProdPRH>0.10<"));

            KeyPerformanceFormatter formatter = Format(PracticeDataTests.Options());

            DataRow hygiene = Row(formatter.Data_Set, "PracticeTotals", "Name", "Hygienist Production");
            Assert.Equal("4% - 10%", hygiene["BenchMark"]);
            // 7% minus the new midpoint of 7% gives 0%, and since 7% is inside the range, no
            // hygiene recommendation is added.
            Assert.Equal("0%", hygiene["Variance"]);
            Assert.DoesNotContain("If Hygiene Production is down:", Titles(formatter));
        }

        [Fact]
        public void UncheckedSectionsAreLeftOut()
        {
            KeyPerformanceFormatter formatter = Format(PracticeDataTests.Options(o => o.Production = false));

            string[] names = formatter.Data_Set.Tables["PracticeTotals"].Rows.Cast<DataRow>().Select(r => (string)r["Name"]).ToArray();
            Assert.DoesNotContain("Production", names);
            // Section names are stored in upper case, so the check looks for "PRODUCTION".
            Assert.DoesNotContain("PRODUCTION", formatter.Data_Set.Tables["SectionData"].Rows.Cast<DataRow>().Select(r => (string)r["SectionName"]));
            // Makes sure the other sections were still produced, so the missing row is not just
            // the result of an empty table.
            Assert.NotEmpty(names);
        }
    }
}
