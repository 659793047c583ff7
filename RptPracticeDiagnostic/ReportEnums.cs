namespace RptPracticeDiagnostic
{
    /// <summary>
    /// The report's recommendation footnotes, 1 to 10; each indexes the footnote flags and the
    /// footnote's flag icon.
    /// </summary>
    public enum EFootNotes
    {
        TotalOfficeProdDown_Footnote = 1,
        OfficeOrDrProdDown_Footnote = 2,
        HygieneProdDown_Footnote = 3,
        CaseAcceptTxAcceptBelowBM_Footnote = 4,
        ARIsHigh_Footnote = 5,
        CollectionsAreDown_Footnote = 6,
        NewPatAmtTxAcceptBelowBM_Footnote = 7,
        OnlyXPercentReferredByPats_Footnote = 8,
        PatientsReferralsLow_Footnote = 9,
        LowContCareComplianceRate_Footnote = 10
    }

    /// <summary>The report's sections, in the order of the formatter's section names.</summary>
    public enum EFormattingSections
    {
        Production = 0,
        Collections = 1,
        PatientAnalysis = 2,
        ContinuingCare = 3,
        ScheduleManagement = 4
    }
}
