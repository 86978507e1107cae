/*
 * Sends JSON requests to the optical reading service over one shared HttpClient and keeps the open
 * session's id in static state. ReportReadingResultAsync builds a body and hands it to SendAsync,
 * which opens a session when none is held and retries when the service reports it lost. PostAsync
 * does each POST, adding the API key from ApiKeySource and the session header, and turns error
 * status codes into OptiCalException. Only a session-not-found reply leads to a retry; every other
 * failure reaches the caller.
 */
using Newtonsoft.Json.Linq;
using Selmetra.Calibration.Logger;
using Selmetra.Calibration.OptiCal.Constants;
using Selmetra.Calibration.OptiCal.Enums;
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace Selmetra.Calibration.OptiCal
{
    /// <summary>
    /// Client of the optical reading service: the last reading taken and the reports on it,
    /// sent within a session that is opened on first use and again when the service has dropped it.
    /// </summary>
    public static partial class OptiCal
    {
        private static readonly HttpClient _http = new HttpClient();
        private static readonly string _serverUrl = OptiCalConstants.DEFAULT_SERVER_URL;
        /// <summary>
        /// Null until a session is opened, and again after the service reports it lost; every call
        /// shares it.
        /// </summary>
        private static string _sessionId;

        public static Logger.Logger Logger { get; set; }

        /// <summary>Gives the API key the program stores; read at each call, so a key stored later is used.</summary>
        public static Func<string> ApiKeySource { get; set; }

        public static OptiCalReadingResult LastReading { get; private set; }

        public static bool IsValidApiKeyFormat(string apiKey)
        {
            // Only the trimmed length is checked, so surrounding spaces pass; PostAsync trims them
            // again before sending the key.
            return !string.IsNullOrWhiteSpace(apiKey) && apiKey.Trim().Length == OptiCalConstants.API_KEY_VALUE_LENGTH;
        }

        /// <summary>
        /// Tells the service whether the reading it returned (reading.RequestId) was correct, with
        /// the corrected value and unit when it was not.
        /// </summary>
        public static async Task ReportReadingResultAsync(bool isCorrect, OptiCalReadingResult reading)
        {
            // When isCorrect is false, the correction sent is reading.Value and reading.Unit as
            // they stand; when true, the field is sent as a JSON null.
            var body = new JObject
            {
                [OptiCalConstants.FIELD_REQUEST_ID] = reading.RequestId,
                [OptiCalConstants.FIELD_IS_CORRECT] = isCorrect,
                [OptiCalConstants.FIELD_CORRECTED_READING] = isCorrect ? null : new JObject
                {
                    [OptiCalConstants.FIELD_VALUE] = reading.Value,
                    [OptiCalConstants.FIELD_UNIT] = reading.Unit
                }
            };
            JObject response = await SendAsync(OptiCalConstants.CORRECT_READING_PATH, body).ConfigureAwait(false);
            // A reply without a data field leaves data null, so the log shows an empty request id
            // instead of throwing.
            var data = response[OptiCalConstants.FIELD_DATA];
            Log($"Reading {data?[OptiCalConstants.FIELD_REQUEST_ID]} reported, status {response[OptiCalConstants.FIELD_STATUS]}");
        }

        /// <summary>
        /// Posts within the session; a dropped session (401) is reopened and the call tried again,
        /// up to SESSION_RETRY_ATTEMPTS times.
        /// </summary>
        private static async Task<JObject> SendAsync(string path, JObject body)
        {
            // The attempt count feeds only the catch filter: with a limit of 3, session failures
            // on attempts 1 and 2 reset the session and loop, while a third escapes to the caller.
            for (int attempt = 1; ; attempt++)
            {
                if (_sessionId == null)
                {
                    // This request carries no session header because _sessionId is still null, and
                    // a failure here is outside the try, so it is never retried.
                    JObject session = await PostAsync(OptiCalConstants.SESSIONS_API_PATH, new JObject()).ConfigureAwait(false);
                    _sessionId = (string)session[OptiCalConstants.FIELD_SESSION_ID];
                }
                try
                {
                    return await PostAsync(path, body).ConfigureAwait(false);
                }
                catch (OptiCalSessionException) when (attempt < OptiCalConstants.SESSION_RETRY_ATTEMPTS)
                {
                    // Clearing the id makes the next pass open a fresh session before repeating
                    // the same request.
                    _sessionId = null;
                    await Task.Delay(OptiCalConstants.SESSION_RETRY_DELAY_MS).ConfigureAwait(false);
                }
            }
        }

        private static async Task<JObject> PostAsync(string path, JObject body)
        {
            // The key is read on every request; a missing source gives null, which fails the
            // format check.
            string apiKey = ApiKeySource?.Invoke();
            if (!IsValidApiKeyFormat(apiKey))
            {
                throw new OptiCalException(OptiCalError.ConfigurationError.ToString() + ": no valid API key");
            }
            using (var request = new HttpRequestMessage(HttpMethod.Post, _serverUrl.TrimEnd('/') + path))
            {
                request.Headers.Add(OptiCalConstants.HEADER_API_KEY, apiKey.Trim());
                if (_sessionId != null)
                {
                    request.Headers.Add(OptiCalConstants.HEADER_SESSION_ID, _sessionId);
                }
                request.Content = new StringContent(body.ToString(), Encoding.UTF8, "application/json");
                using (HttpResponseMessage response = await _http.SendAsync(request).ConfigureAwait(false))
                {
                    string text = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    // Session-not-found becomes the private OptiCalSessionException, which
                    // SendAsync retries; max-sessions-reached is a plain OptiCalException and is
                    // not retried.
                    switch ((int)response.StatusCode)
                    {
                        case OptiCalConstants.RESPONSE_SESSION_NOT_FOUND:
                            throw new OptiCalSessionException(OptiCalError.SessionNotFound.ToString());
                        case OptiCalConstants.RESPONSE_MAX_SESSIONS_REACHED:
                            throw new OptiCalException(OptiCalError.MaxSessionsReached.ToString());
                    }
                    if (!response.IsSuccessStatusCode)
                    {
                        throw new OptiCalException($"{OptiCalError.OtherHttpError}: {(int)response.StatusCode} {text}");
                    }
                    // An empty reply body yields an empty object, so callers that index fields get
                    // null rather than a parse error.
                    return string.IsNullOrWhiteSpace(text) ? new JObject() : JObject.Parse(text);
                }
            }
        }

        private static void Log(string message)
        {
            Logger?.Log(message, LogMessageVerbosity.Detailed);
        }

        private class OptiCalSessionException : OptiCalException
        {
            public OptiCalSessionException(string message) : base(message) { }
        }
    }
}
