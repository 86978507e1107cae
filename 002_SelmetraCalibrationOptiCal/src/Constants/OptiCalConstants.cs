/*
 * Holds the shared constants for the OptiCal client: HTTP status codes, defaults for camera
 * capture and image encoding, a camera device limit, session retry settings, the server base
 * address with relative API paths, request header names and JSON field names. Every API path
 * already starts with the "/v1" version segment, so it is joined directly to the server address.
 * The delete path is a composite-format template that needs its session identifier filled in
 * before use.
 */
namespace Selmetra.Calibration.OptiCal.Constants
{
    public static class OptiCalConstants
    {
        /// <summary>
        /// Equals the standard HTTP 429 Too Many Requests status code.
        /// </summary>
        public const int RESPONSE_MAX_SESSIONS_REACHED = 429;
        /// <summary>
        /// Negative sentinel, so it can never equal a zero-based camera index.
        /// </summary>
        public const int CAMERA_UNSET = -1;

        internal const int DEFAULT_VIDEO_FPS = 15;
        internal const int DEFAULT_JPG_QUALITY = 80;
        internal const int DEFAULT_IMAGE_CAPTURE_TIMEOUT_MS = 5000;
        internal const int MAX_CAMERA_DEVICES = 10;
        internal const int API_KEY_VALUE_LENGTH = 34;

        /// <summary>
        /// Paired with the next value: three attempts for a session call, with 1000 ms between
        /// them.
        /// </summary>
        internal const int SESSION_RETRY_ATTEMPTS = 3;
        internal const int SESSION_RETRY_DELAY_MS = 1000;

        #region API Paths

        internal const string DEFAULT_SERVER_URL = "https://reading-service.example";
        internal const string BASE_VER_PATH = "/v1";
        /// <summary>
        /// The "/v1" prefix is already included, so prepending BASE_VER_PATH as well would give
        /// "/v1/v1/sessions".
        /// </summary>
        internal const string SESSIONS_API_PATH = "/v1/sessions";
        /// <summary>
        /// The {0} item must be filled through string.Format; an identifier "abc" gives
        /// "/v1/sessions/abc".
        /// </summary>
        internal const string SESSIONS_DELETE_API_PATH = "/v1/sessions/{0}";
        internal const string GENERATE_UPLOAD_URL_PATH = "/v1/optical/generate-upload-url";
        internal const string EXTRACT_DATA_PATH = "/v1/optical/extract-data";
        internal const string CORRECT_READING_PATH = "/v1/optical/correct-reading";

        internal const string HEADER_API_KEY = "api-key";
        internal const string HEADER_SESSION_ID = "session-id";

        #endregion

        #region API Field Names (JSON)

        /// <summary>
        /// JSON names use snake_case, unlike the PascalCase C# properties.
        /// </summary>
        internal const string FIELD_REQUEST_ID = "request_id";
        internal const string FIELD_IS_CORRECT = "is_correct";
        internal const string FIELD_CORRECTED_READING = "corrected_reading";
        internal const string FIELD_UNIT = "unit";
        internal const string FIELD_VALUE = "value";
        internal const string FIELD_PRESIGNED_URL = "presigned_url";
        internal const string FIELD_IMAGE_URL = "image_url";
        internal const string FIELD_S3_KEY = "s3_key";
        internal const string FIELD_CONTENT_TYPE = "content_type";
        internal const string FIELD_FILENAME = "filename";
        internal const string FIELD_EXPIRES_IN = "expires_in";
        internal const string FIELD_SESSION_ID = "session_id";
        internal const string FIELD_STATUS = "status";
        internal const string FIELD_DATA = "data";

        /// <summary>
        /// Equals the standard HTTP 401 Unauthorized status code, which is used here under the
        /// session-not-found name.
        /// </summary>
        internal const int RESPONSE_SESSION_NOT_FOUND = 401;

        #endregion
    }
}
