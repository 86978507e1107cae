/*
 * Exposes read-only Web API actions that return security settings, groups, group items, group
 * members and a user's memberships as JSON. Each action follows one path. It logs the call and
 * checks the X-Security header through ValidateHeaderToken with "GET". It then opens a new
 * metconnectEntities context, copies the function's results into a list and serializes that list
 * into a UTF-8 JSON response. Any exception from the database or serialization is logged and
 * becomes an empty 500 response. The actions share no state beyond the request headers they read.
 */
using Selmetra.Calibration.Logger;
using Newtonsoft.Json;
using System;
using System.Data.Entity.Core.Objects;
using System.Diagnostics;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Http;
using System.Security;

namespace MetConnectService.Controllers
{
    /// <summary>
    /// Holds no fields, so each action's result depends only on its parameter, the X-Security
    /// header and the database.
    /// </summary>
    public class SecurityController : ApiController
    {
        #region GetSecuritySettings

        /// <summary>
        /// Get the security settings for the specified user.
        /// </summary>
        /// <param name="userUid">The user's UID</param>
        [HttpGet]
        public HttpResponseMessage GetSecuritySettingsForUser(Guid userUid)
        {
            // Logging happens before the header check, so calls later rejected as unauthorized
            // still leave an entry line and their userUid in the log.
            McsLogger.Log("Security GetSecuritySettingsForUser", LogMessageVerbosity.Detailed);
            McsLogger.Log("  userUid: " + userUid, LogMessageVerbosity.Debug);

            // Validate header token.
            if (!ValidateHeaderToken(Request.Headers, "GET"))
            {
                // A failed check returns 401 with no body before the stopwatch starts, so rejected
                // calls log no timing line.
                return new HttpResponseMessage(HttpStatusCode.Unauthorized);
            }

            // Set up a stopwatch for optimization.
            Stopwatch stopwatch = new Stopwatch();
            // The timer starts before the try, so the finally block can always stop it and log the
            // elapsed time, whether the action returns a result or throws.
            stopwatch.Start();

            try
            {
                // A new context per call is disposed by the using block once the response is
                // built, including when an exception leaves the block.
                using (metconnectEntities entity = new metconnectEntities())
                {
                    // Get the records.
                    List<GetSecuritySettingsForUser_Result> resultList = new List<GetSecuritySettingsForUser_Result>(entity.GetSecuritySettingsForUser(userUid));

                    // Wrapping the function's result in a List enumerates it while the context is
                    // still open. An empty result logs a count of 0 and serializes as an empty
                    // JSON array, still with status 200.
                    McsLogger.Log("Records received: " + resultList.Count, LogMessageVerbosity.Debug);

                    // Return the items.
                    HttpResponseMessage response = Request.CreateResponse(HttpStatusCode.OK);
                    // The body is replaced with StringContent typed application/json in UTF-8, so
                    // clients receive the list exactly as Json.NET serialized it.
                    response.Content = new StringContent(JsonConvert.SerializeObject(resultList), Encoding.UTF8, "application/json");
                    return response;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed here; control then runs the finally block
                // and falls through to the 500 response below.
                McsLogger.Log(ex);
            }
            finally
            {
                // Finally also runs on the successful return path, so a timing line is written for
                // every call that passed the header check.
                stopwatch.Stop();

                McsLogger.Log("Security GetSecuritySettingsForUser: " + stopwatch.ElapsedMilliseconds + "ms total", LogMessageVerbosity.Debug);
            }

            // Reached only after an exception. The 500 carries no body, so error details go only
            // to the log.
            return Request.CreateResponse(HttpStatusCode.InternalServerError);
        }

        #endregion

        #region GetSecurityGroups

        /// <summary>
        /// Get the list of active security groups.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetSecurityGroups()
        {
            // Takes no parameter, so only the entry line is logged before the header check.
            McsLogger.Log("Security GetSecurityGroups", LogMessageVerbosity.Detailed);

            // Validate header token.
            if (!ValidateHeaderToken(Request.Headers, "GET"))
            {
                return new HttpResponseMessage(HttpStatusCode.Unauthorized);
            }

            // Set up a stopwatch for optimization.
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();

            try
            {
                using (metconnectEntities entity = new metconnectEntities())
                {
                    // Get the records.
                    List<GetSecurityGroups_Result> resultList = new List<GetSecurityGroups_Result>(entity.GetSecurityGroups());

                    // The count covers every row the parameterless function returns, with no
                    // filter applied by this action.
                    McsLogger.Log("Records received: " + resultList.Count, LogMessageVerbosity.Debug);

                    // Return the items.
                    HttpResponseMessage response = Request.CreateResponse(HttpStatusCode.OK);
                    response.Content = new StringContent(JsonConvert.SerializeObject(resultList), Encoding.UTF8, "application/json");
                    return response;
                }
            }
            catch (Exception ex)
            {
                McsLogger.Log(ex);
            }
            finally
            {
                stopwatch.Stop();

                McsLogger.Log("Security GetSecurityGroups: " + stopwatch.ElapsedMilliseconds + "ms total", LogMessageVerbosity.Debug);
            }

            return Request.CreateResponse(HttpStatusCode.InternalServerError);
        }

        #endregion

        #region GetSecurityItemsForGroup

        /// <summary>
        /// Get the list of active security items for a group.
        /// </summary>
        /// <param name="securityGroupUid">Security group's UID</param>
        [HttpGet]
        public HttpResponseMessage GetSecurityItemsForGroup(Guid securityGroupUid)
        {
            McsLogger.Log("Security GetSecurityItemsForGroup", LogMessageVerbosity.Detailed);
            McsLogger.Log("  securityGroupUid: " + securityGroupUid, LogMessageVerbosity.Debug);

            // Validate header token.
            if (!ValidateHeaderToken(Request.Headers, "GET"))
            {
                return new HttpResponseMessage(HttpStatusCode.Unauthorized);
            }

            // Set up a stopwatch for optimization.
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();

            try
            {
                using (metconnectEntities entity = new metconnectEntities())
                {
                    // Get the records.
                    List<GetSecurityItemsForGroup_Result> resultList = new List<GetSecurityItemsForGroup_Result>(entity.GetSecurityItemsForGroup(securityGroupUid));

                    McsLogger.Log("Records received: " + resultList.Count, LogMessageVerbosity.Debug);

                    // Return the items.
                    HttpResponseMessage response = Request.CreateResponse(HttpStatusCode.OK);
                    response.Content = new StringContent(JsonConvert.SerializeObject(resultList), Encoding.UTF8, "application/json");
                    return response;
                }
            }
            catch (Exception ex)
            {
                // As in the other actions, an exception here yields an empty 500 rather than a
                // partial list.
                McsLogger.Log(ex);
            }
            finally
            {
                stopwatch.Stop();

                McsLogger.Log("Security GetSecurityItemsForGroup: " + stopwatch.ElapsedMilliseconds + "ms total", LogMessageVerbosity.Debug);
            }

            return Request.CreateResponse(HttpStatusCode.InternalServerError);
        }

        #endregion

        #region GetSecurityMembersForGroup

        /// <summary>
        /// Get the list of active security group members for a group.
        /// </summary>
        /// <param name="groupUid">Group's UID</param>
        [HttpGet]
        public HttpResponseMessage GetSecurityMembersForGroup(Guid groupUid)
        {
            McsLogger.Log("Security GetSecurityMembersForGroup", LogMessageVerbosity.Detailed);
            McsLogger.Log("  groupUid: " + groupUid, LogMessageVerbosity.Debug);

            // Validate header token.
            if (!ValidateHeaderToken(Request.Headers, "GET"))
            {
                return new HttpResponseMessage(HttpStatusCode.Unauthorized);
            }

            // Set up a stopwatch for optimization.
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();

            try
            {
                using (metconnectEntities entity = new metconnectEntities())
                {
                    // Get the records.
                    List<GetSecurityMembersForGroup_Result> resultList = new List<GetSecurityMembersForGroup_Result>(entity.GetSecurityMembersForGroup(groupUid));

                    McsLogger.Log("Records received: " + resultList.Count, LogMessageVerbosity.Debug);

                    // Return the items.
                    HttpResponseMessage response = Request.CreateResponse(HttpStatusCode.OK);
                    response.Content = new StringContent(JsonConvert.SerializeObject(resultList), Encoding.UTF8, "application/json");
                    return response;
                }
            }
            catch (Exception ex)
            {
                McsLogger.Log(ex);
            }
            finally
            {
                stopwatch.Stop();

                McsLogger.Log("Security GetSecurityMembersForGroup: " + stopwatch.ElapsedMilliseconds + "ms total", LogMessageVerbosity.Debug);
            }

            return Request.CreateResponse(HttpStatusCode.InternalServerError);
        }

        #endregion

        #region GetSecurityMembershipsForUser

        /// <summary>
        /// Get the list of active security groups for a user.
        /// </summary>
        /// <param name="userUid">User's UID</param>
        [HttpGet]
        public HttpResponseMessage GetSecurityMembershipsForUser(Guid userUid)
        {
            McsLogger.Log("Security GetSecurityMembershipsForUser", LogMessageVerbosity.Detailed);
            McsLogger.Log("  userUid: " + userUid, LogMessageVerbosity.Debug);

            // Validate header token.
            if (!ValidateHeaderToken(Request.Headers, "GET"))
            {
                return new HttpResponseMessage(HttpStatusCode.Unauthorized);
            }

            // Set up a stopwatch for optimization.
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();

            try
            {
                using (metconnectEntities entity = new metconnectEntities())
                {
                    // Get the records.
                    List<GetSecurityMembershipsForUser_Result> resultList = new List<GetSecurityMembershipsForUser_Result>(entity.GetSecurityMembershipsForUser(userUid));

                    McsLogger.Log("Records received: " + resultList.Count, LogMessageVerbosity.Debug);

                    // Return the items.
                    HttpResponseMessage response = Request.CreateResponse(HttpStatusCode.OK);
                    response.Content = new StringContent(JsonConvert.SerializeObject(resultList), Encoding.UTF8, "application/json");
                    return response;
                }
            }
            catch (Exception ex)
            {
                McsLogger.Log(ex);
            }
            finally
            {
                stopwatch.Stop();

                McsLogger.Log("Security GetSecurityMembershipsForUser: " + stopwatch.ElapsedMilliseconds + "ms total", LogMessageVerbosity.Debug);
            }

            return Request.CreateResponse(HttpStatusCode.InternalServerError);
        }

        #endregion

        #region Util

        /// <summary>
        /// Returns true only when the first X-Security value matches the token chosen for the given
        /// method, ignoring case; every action here passes "GET".
        /// </summary>
        private bool ValidateHeaderToken(HttpRequestHeaders headers, string method)
        {
            McsLogger.Log("Validating " + method + " header token...", LogMessageVerbosity.Debug);

            // Verify headers.
            if (!headers.Contains("X-Security"))
            {
                return false;
            }

            // Get the token from the header.
            IEnumerable<string> tokens;
            // Contains has already confirmed the header, so this branch only guards the out value;
            // a repeated header yields all its values.
            if (!headers.TryGetValues("X-Security", out tokens))
            {
                return false;
            }

            // Only the first value counts: with "X-Security: a" and "X-Security: b" sent, only "a"
            // is compared.
            string token = tokens.FirstOrDefault();
            if (token == null)
            {
                // Mapping null to an empty string lets the comparison below run without a null
                // check; an empty token simply fails to match.
                token = string.Empty;
            }

            // Verify the token.
            string expectedToken = method.ToUpper().Equals("GET") ? "<GET_SECURITY_TOKEN>" : "<POST_SECURITY_TOKEN>";
            // The method is upper-cased before choosing, so "get" or "GET" selects the GET token
            // and "POST" or any other value selects the POST token. Invariant-culture ignore-case
            // comparison lets a header differing only in letter case pass.
            return token.Equals(expectedToken, StringComparison.InvariantCultureIgnoreCase);
        }

        #endregion
    }
}
