namespace PracticeAdvisorUtils
{
    /// <summary>The Practice Advisor's own helpers for its saved reports.</summary>
    public static class AdvisorUtilities
    {
    }
}
