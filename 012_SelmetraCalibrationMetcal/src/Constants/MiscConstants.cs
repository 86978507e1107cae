/*
 * Numeric test result codes 1, 2, 3, 6, 7 and 8, leaving 4 and 5 undefined. NO_FILTER is -1,
 * outside every result code.
 */
namespace Selmetra.Calibration.Metcal.Constants
{
    public static class MiscConstants
    {
        public const int TEST_RESULT_PASS = 1;
        public const int TEST_RESULT_FAIL = 2;
        public const int TEST_RESULT_MARGINAL = 3;
        public const int TEST_RESULT_TEXT = 6;
        public const int TEST_RESULT_PASS_INDETERMINATE = 7;
        public const int TEST_RESULT_FAIL_INDETERMINATE = 8;
        public const int NO_FILTER = -1;
    }
}
