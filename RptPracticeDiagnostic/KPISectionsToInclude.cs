/*
 * Declares the layout enums for the KPI report: section kinds, row and column styles, outer
 * section keys numbered 1 to 6, and two-month or three-month plus YTD section types.
 */
using Dtx.Common.Interfaces.Settings;

namespace RptPracticeDiagnostic
{
    public enum ESectionType { TenColumn, IncludeARSection, FiveColumn }

    public enum ERowColumnType
    {
        RightJustified = 1, RightJustifiedItalic = 2,
        FourMonthRightJustified = 3, FourMonthCentered = 4,
        TwoMonthYTDShort = 5
    }

    public enum EOuterSectionKey
    {
        Production = 0x01, Collections = 0x02,
        NewPatientAnalysis = 0x03, ContinuingCareVisits = 0x04,
        ContinuingCareDue = 0x05, ScheduleManagement = 0x06
    }

    public enum SectionType { TwoMonthAndYTD = 1, ThreeMonthAndYTD = 2 };
}
