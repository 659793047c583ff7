/*
 * Holds the fixed wording of the recommendations subreport as public string arrays, one group for
 * each problem the report can find. In each group a subtitle array is followed by Part arrays
 * whose number matches it: two subtitles bring Part1 and Part2, and one subtitle brings Part1
 * alone. Every Part array holds exactly two recommendations. The broken-appointment group also has
 * ForHyg versions of both parts with hygiene wording. Nothing is computed here, and because the
 * arrays are field initializers, each new instance gets its own arrays, so a change made through
 * one instance never reaches another.
 */
namespace RptPracticeDiagnostic
{
    /// <summary>
    /// The wording of the report's recommendations. Each subject has its subtitles; the first
    /// subtitle's recommendations are in Part1 and the second's in Part2.
    /// </summary>
    class RecommendationsText
    {
        public RecommendationsText(bool[] footnoteFlags)
        {
        }

        /// <summary>
        /// Index 0 of this array heads m_officeOrDrProdIsDownPart1 and index 1 heads
        /// m_officeOrDrProdIsDownPart2, so adding a third subtitle would also need a Part3 array to
        /// keep the pairing.
        /// </summary>
        public string[] m_officeOrDrProdIsDown = {
            "Production is below the benchmark",
            "The schedule is not filled with productive treatment" };
        public string[] m_officeOrDrProdIsDownPart1 = {
            "Review the fee schedule against the fees of the area.",
            "Follow up on diagnosed treatment that has not been scheduled." };
        public string[] m_officeOrDrProdIsDownPart2 = {
            "Block the schedule for the practice's most productive procedures.",
            "Keep a list of patients who can come in on short notice to fill openings." };

        /// <summary>
        /// This group has one subtitle, so it has a Part1 and no Part2.
        /// </summary>
        public string[] m_hygieneProductionIsDown = {
            "Hygiene production is below the benchmark" };
        /// <summary>
        /// The first line here has the same wording as the first line of
        /// m_contCareComplianceIsLowPart1, so a report that shows both subjects repeats that
        /// recommendation.
        /// </summary>
        public string[] m_hygieneProductionIsDownPart1 = {
            "Schedule each patient's next continuing care visit before the patient leaves.",
            "Review periodontal charting and the periodontal treatment it calls for." };

        /// <summary>
        /// This is the only subject with two sets of parts: the general Part1 and Part2, and the
        /// ForHyg pair below.
        /// </summary>
        public string[] m_highNumOfNoShows = {
            "Broken appointments are high",
            "Broken appointments leave hours unfilled" };
        public string[] m_highNumOfNoShowsPart1 = {
            "Confirm every appointment one or two days ahead.",
            "Explain to patients what a broken appointment costs them and the practice." };
        public string[] m_highNumOfNoShowsPart2 = {
            "Fill openings from the list of patients with unscheduled treatment.",
            "Follow up on each broken appointment the same day." };
        /// <summary>
        /// The ForHyg arrays have the same two-by-two shape as the general parts, so either set
        /// fits under these two subtitles, index for index.
        /// </summary>
        public string[] m_highNumOfNoShowsPart1ForHyg = {
            "Confirm every hygiene appointment one or two days ahead.",
            "Remind patients of the value of their continuing care visits." };
        public string[] m_highNumOfNoShowsPart2ForHyg = {
            "Fill hygiene openings from the list of patients overdue for continuing care.",
            "Follow up on each broken hygiene appointment the same day." };

        /// <summary>
        /// This group has one subtitle, so it has a Part1 and no Part2.
        /// </summary>
        public string[] m_caseAcceptanceIsLow = {
            "Case acceptance is below the benchmark" };
        public string[] m_caseAcceptanceIsLowPart1 = {
            "Present treatment with intraoral images and models the patient can see.",
            "Offer payment options when treatment is presented." };

        /// <summary>
        /// The second subtitle is about new patients, which is why the recommendations in Part2 are
        /// about the first visit and follow-up of new patients.
        /// </summary>
        public string[] m_amountOfTreatmentAcceptedIsLow = {
            "The amount of treatment accepted is low",
            "New patients accept too little of their diagnosed treatment" };
        public string[] m_amountOfTreatmentAcceptedIsLowPart1 = {
            "Present the complete treatment plan, phased where needed.",
            "Follow up on treatment plans that have not been accepted." };
        public string[] m_amountOfTreatmentAcceptedIsLowPart2 = {
            "Give new patients enough time at the first visit to discuss their treatment.",
            "Have one team member follow each new patient's treatment plan." };

        /// <summary>
        /// The subtitles are in receivables-then-collections order, so Part1 deals with aged
        /// accounts and Part2 with collecting at the time of service.
        /// </summary>
        public string[] m_yourCollectionsAreDown = {
            "Accounts receivable are high",
            "Collections are below the benchmark" };
        public string[] m_yourCollectionsAreDownPart1 = {
            "Review the accounts over 90 days each week.",
            "Send statements on a fixed schedule and follow up by phone." };
        public string[] m_yourCollectionsAreDownPart2 = {
            "Collect the patient's portion at the time of service.",
            "Submit insurance claims on the day of treatment." };

        public string[] m_OTC_CollectionsAreDown = {
            "Over-the-counter collections are low",
            "Too much of the patients' portion is billed" };
        public string[] m_OTC_CollectionsAreDownPart1 = {
            "Estimate the patient's portion before treatment and collect it at the visit.",
            "Make a written financial policy known to every patient." };
        public string[] m_OTC_CollectionsAreDownPart2 = {
            "Accept credit cards and offer outside financing.",
            "Train the front desk to ask for payment at checkout." };

        public string[] m_numPatReferralsTooLow = {
            "Few new patients are referred by patients",
            "Patients are not asked for referrals" };
        public string[] m_numPatReferralsTooLowPart1 = {
            "Thank every patient who refers a new patient.",
            "Let satisfied patients know the practice welcomes their family and friends." };
        public string[] m_numPatReferralsTooLowPart2 = {
            "Give patients business cards to pass on.",
            "Ask for referrals when patients express satisfaction." };

        /// <summary>
        /// This group has one subtitle that covers both doctor and marketing referrals, so its
        /// single Part1 holds one recommendation for each source.
        /// </summary>
        public string[] m_numReferredByDoctorAreLow = {
            "Few new patients are referred by doctors or marketing" };
        public string[] m_numReferredByDoctorAreLowPart1 = {
            "Keep in touch with the specialists and doctors of the area.",
            "Review what the practice's marketing brings in and adjust it." };

        /// <summary>
        /// The scheduling line in Part1 matches the first line of m_hygieneProductionIsDownPart1
        /// word for word.
        /// </summary>
        public string[] m_contCareComplianceIsLow = {
            "Continuing care compliance is low",
            "Patients due for continuing care have no appointment" };
        public string[] m_contCareComplianceIsLowPart1 = {
            "Schedule each patient's next continuing care visit before the patient leaves.",
            "Send reminders to patients who are due." };
        public string[] m_contCareComplianceIsLowPart2 = {
            "Call patients who are past due each week.",
            "Keep hygiene time open for patients who are past due." };
    }
}
