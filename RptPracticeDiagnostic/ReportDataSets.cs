/*
 * Builds the empty shapes of the report's DataSets: a one-row cover page, a four-level
 * recommendations tree, and a three-level provider-detail set. The constructors create only tables
 * and typed columns. They add no rows, primary keys or DataRelations, so parent and child rows are
 * tied together only by equal key values that the filling code writes in. Callers reach every
 * table and column by its string name, so a name has to be matched exactly as it is written here.
 */
using System;
using System.Data;

namespace RptPracticeDiagnostic
{
    /// <summary>The cover page's one row of chosen options.</summary>
    public class CoverPageDataSet : DataSet
    {
        public CoverPageDataSet() : base("CoverPageDataSet")
        {
            DataTable info = Tables.Add("CoverPageInfo");
            // Every cover field is a string, so dates, counts and choices are stored already
            // formatted, and each name ending in 2 is a separate column of its own.
            foreach (string column in new[] { "ReportDate", "AsOfDate", "PracticeName", "PracticeAddressPhone", "ProductionBy",
                "YTDCalcBy", "SelectedDentists", "SelectedDentists2", "SelectedHygienists", "SelectedHygienists2", "BillingTypes",
                "BillingTypes2", "NumCopies", "IncludeFootnotes", "SendToDocCenter", "SendToEMail", "SendToEMail2", "IncludeSections",
                "IncludeSections2", "DentistDetail", "DentistDetail2", "HygienistDetail", "HygienistDetail2", "IncludeGraphs",
                "IncludeGraphs2", "ContCareTypes", "ContCareTypes2" })
            {
                info.Columns.Add(column, typeof(string));
            }
            // IncludeCoverPage is the one bool column and is added last, so it comes at the end of
            // the column order.
            info.Columns.Add("IncludeCoverPage", typeof(bool));
        }
    }

    /// <summary>
    /// The recommendations subreport's four levels: the footnote icons, their titles, the
    /// subtitles and the recommendations. Rows are added child first, so the levels are joined
    /// by their keys only.
    /// </summary>
    public class RecommendationsDataSet : DataSet
    {
        public RecommendationsDataSet() : base("RecommendationsDataSet")
        {
            // The three icon columns take raw byte arrays, so an image has to be serialized to
            // bytes before it is stored in a row.
            DataTable levelOne = Tables.Add("LevelOneDataTable");
            levelOne.Columns.Add("LevelOneKey", typeof(int));
            levelOne.Columns.Add("Bitmap1", typeof(byte[]));
            levelOne.Columns.Add("Bitmap2", typeof(byte[]));
            levelOne.Columns.Add("Bitmap3", typeof(byte[]));

            DataTable levelTwo = Tables.Add("LevelTwoDataTable");
            // This column repeats the parent's key. Since no relation or constraint is defined,
            // nothing checks that a matching LevelOne row exists.
            levelTwo.Columns.Add("LevelOneKey", typeof(int));
            levelTwo.Columns.Add("LevelTwoKey", typeof(int));
            levelTwo.Columns.Add("Tilte", typeof(string));

            DataTable levelThree = Tables.Add("LevelThreeDataTable");
            levelThree.Columns.Add("LevelTwoKey", typeof(int));
            levelThree.Columns.Add("LevelThreeKey", typeof(int));
            levelThree.Columns.Add("SubTitle", typeof(string));

            DataTable levelFour = Tables.Add("LevelFourDataTable");
            // The leaf level only points up through LevelThreeKey and has no key of its own,
            // because nothing hangs below it.
            levelFour.Columns.Add("LevelThreeKey", typeof(int));
            levelFour.Columns.Add("Recommendation", typeof(string));
        }
    }

    /// <summary>The provider-detail report: its sections, the provider groups in them, and their rows.</summary>
    public class KeyPrefDetailDataSet : DataSet
    {
        public KeyPrefDetailDataSet() : base("KeyPrefDetailDataSet")
        {
            DataTable mainSection = Tables.Add("MainSection");
            mainSection.Columns.Add("SectionName", typeof(string));
            // SectionID is the value that ProviderGroup rows repeat to join their section.
            mainSection.Columns.Add("SectionID", typeof(int));
            foreach (string column in new[] { "CurMonthTitle", "PrevMonthTitle", "ExtraMonthTitle", "YTD_MonthTitle" })
            {
                mainSection.Columns.Add(column, typeof(string));
            }
            // SectionType is carried at all three levels, so each row can be classified without a
            // lookup of its parent.
            mainSection.Columns.Add("SectionType", typeof(int));
            mainSection.Columns.Add("ProviderDetailTitle", typeof(string));
            mainSection.Columns.Add("ReportDate", typeof(string));

            DataTable providerGroup = Tables.Add("ProviderGroup");
            providerGroup.Columns.Add("ProviderName", typeof(string));
            providerGroup.Columns.Add("SectionID", typeof(int));
            providerGroup.Columns.Add("GroupID", typeof(int));
            providerGroup.Columns.Add("SectionType", typeof(int));

            DataTable rowInformation = Tables.Add("RowInformation");
            rowInformation.Columns.Add("RowName", typeof(string));
            // GroupID ties each row to its ProviderGroup, which in turn ties to MainSection
            // through SectionID.
            rowInformation.Columns.Add("GroupID", typeof(int));
            rowInformation.Columns.Add("SectionType", typeof(int));
            // All eight figure columns are strings, so values arrive already formatted, such as
            // "2,700.00" or "84%".
            foreach (string column in new[] { "PreviousMonth", "PrevMonthPercent", "CurrentMonth", "CurMonthPercent",
                "YTD_Month", "YTD_MonthPercent", "ExtraMonth", "ExtraMonthPercent" })
            {
                rowInformation.Columns.Add(column, typeof(string));
            }
        }
    }
}
