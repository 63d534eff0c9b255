namespace QuareLix.ViewModel.Fix
{
    public static class TestServiceViewModel
    {
        /// <summary>
        /// Result types of the line test (testResultType; 1 to 5 are the cases the status page
        /// shows, anything else is shown as a failed measurement) and the line status codes of
        /// the outage check (lineStatusError).
        /// </summary>
        public enum TestResultsTypes
        {
            problems = 0,
            findings = 1,
            report = 2,
            defectiveLineManual = 5,
            findingsResult = 6,
            findingsWork = 7,
            findingsWorkFoundResult = 8,
            findingsMalfunctionNotFound = 9,
            findingsWorkMalfunctionNoAnswer = 10
        }
    }
}
