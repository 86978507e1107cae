/*
 * Four private handlers each turn a JSON array of records into database writes. Each one parses
 * the array, reads every existing UID for its table through a stored procedure, then calls that
 * table's update procedure for known UIDs and its insert procedure for the rest. Counters tally
 * records, updates, inserts, thrown exceptions and procedure results below 1. A stopwatch times
 * the setup and the loop separately. Each handler opens and disposes its own metconnectEntities
 * context, so they share no database state, and each answers 500, 409 or 200.
 */
using Selmetra.Calibration.Logger;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;

namespace MetConnectService.Controllers
{
	public partial class MobileController : ApiController
	{
		/// <summary>
		/// Upserts UCIData rows. It returns 500 if the payload cannot be parsed or the UID list
		/// cannot be read, 409 if any record threw or its procedure returned below 1, and 200
		/// otherwise, including for an empty array.
		/// </summary>
		private HttpResponseMessage UpsertUCIData(string json)
		{
			McsLogger.Log($"{nameof(UpsertUCIData)}", LogMessageVerbosity.Verbose);
			// errorCount counts records whose procedure result stayed below 1, which includes
			// every record that threw, while failedCount counts only thrown exceptions; a throwing
			// record is therefore counted in both.
			var errorCount = 0;
			var failedCount = 0;
			var recordCount = 0;
			var insertCount = 0;
			var updateCount = 0;
			using (metconnectEntities db = new metconnectEntities())
			{
				Stopwatch sw = new Stopwatch();
				// The watch starts before deserialization, so the first timing covers parsing as
				// well as the UID fetch.
				sw.Start();
				List<UCIData> data = null;
				List<Guid?> uids = null;
				try
				{
					// A JSON null payload deserializes to null, so the Count access below throws
					// and the request ends with 500 before any record is written.
					data = JsonConvert.DeserializeObject<List<UCIData>>(json);
					McsLogger.Log($"Received {data.Count} records to upsert (json length: {json.Length})");
					// The UID list is read once before the loop and never extended, so two records
					// in one batch that share a new UID both take the insert path.
					uids = db.spl_Mobile_UCIData_GetAllUIDs()?.ToList() ?? new List<Guid?>();
				}
				catch (Exception ex)
				{
					McsLogger.Log(ex);
					return new HttpResponseMessage(HttpStatusCode.InternalServerError);
				}

				McsLogger.Log($"{nameof(UpsertUCIData)}: Get UIDs {sw.ElapsedMilliseconds}ms");
				sw.Restart();
				foreach (var item in data)
				{
					// Starting at 0 means a record whose call throws still reads as a failure in
					// the finally block.
					int spResult = 0;
					recordCount++;
					try
					{
						// Contains is a linear scan of the UID list, so each record costs time
						// proportional to the number of existing rows.
						if (uids.Contains(item.nUCIDataUID))
						{
							// The counter rises before the call, so updateCount and insertCount
							// count attempts, failed ones included.
							updateCount++;
							spResult = db.spl_Mobile_UCIData_Update(item.nUCIDataUID, item.cModel, item.cField, item.cProperty,
								item.cValue, item.lActive, item.lDeleted, item.lApproved, item.lAdded, item.nAddFacilityUID,
								item.nAddUserUID, item.tAddTime, item.nUpdateFacilityUID, item.nUpdateUserUID, item.tUpdateTime,
								item.tMobileTime);
						}
						else
						{
							insertCount++;
							spResult = db.spl_Mobile_UCIData_Insert(item.nUCIDataUID, item.cModel, item.cField, item.cProperty,
								item.cValue, item.lActive, item.lDeleted, item.lApproved, item.lAdded, item.nAddFacilityUID,
								item.nAddUserUID, item.tAddTime, item.nUpdateFacilityUID, item.nUpdateUserUID, item.tUpdateTime,
								item.tMobileTime);
						}
					}
					catch (Exception ex)
					{
						McsLogger.Log(ex);
						failedCount++;
					}
					finally
					{
						// The finally block also runs after a caught exception; with three records
						// where one throws and one returns 0, errorCount ends at 2, failedCount at
						// 1, and the reply is 409.
						if (spResult < 1)
						{
							errorCount++;
							McsLogger.Log($"Insert/Update appears to have failed for UID {item.nUCIDataUID}");
						}
					}
				}
				sw.Stop();
				McsLogger.Log($"Insert/Update {sw.ElapsedMilliseconds}ms ({recordCount} records processed; {updateCount} updated, {insertCount} inserted, {errorCount} failures, {failedCount} errors)");

				// The status alone does not say which records failed; only the per-UID log entries
				// above do.
				return new HttpResponseMessage(failedCount + errorCount > 0 ? HttpStatusCode.Conflict : HttpStatusCode.OK);
			}
		}

		/// <summary>
		/// Same flow as UpsertUCIData for Unit records keyed by nUnitUID, passing the unit type,
		/// symbol, prefix, scale and conversion fields to the Units procedures.
		/// </summary>
		private HttpResponseMessage UpsertUnits(string json)
		{
			McsLogger.Log($"{nameof(UpsertUnits)}", LogMessageVerbosity.Verbose);
			var errorCount = 0;
			var failedCount = 0;
			var recordCount = 0;
			var insertCount = 0;
			var updateCount = 0;
			using (metconnectEntities db = new metconnectEntities())
			{
				Stopwatch sw = new Stopwatch();
				sw.Start();
				List<Unit> data = null;
				List<Guid?> uids = null;
				try
				{
					data = JsonConvert.DeserializeObject<List<Unit>>(json);
					McsLogger.Log($"Received {data.Count} records to upsert (json length: {json.Length})");
					// The null-conditional and fallback turn a null procedure result into an empty
					// list, so every incoming unit then goes to the insert procedure.
					uids = db.spl_Mobile_Units_GetAllUIDs()?.ToList() ?? new List<Guid?>();
				}
				catch (Exception ex)
				{
					McsLogger.Log(ex);
					return new HttpResponseMessage(HttpStatusCode.InternalServerError);
				}

				McsLogger.Log($"{nameof(UpsertUnits)}: Get UIDs {sw.ElapsedMilliseconds}ms");
				// Restarting here makes the closing log line time only the per-record loop.
				sw.Restart();
				foreach (var item in data)
				{
					int spResult = 0;
					recordCount++;
					try
					{
						if (uids.Contains(item.nUnitUID))
						{
							updateCount++;
							spResult = db.spl_Mobile_Units_Update(item.nUnitUID, item.nUnitType, item.cUnitSymbol, item.cBaseUnit,
								item.cPrefix, item.cAtTemperature, item.cReferenceImpedence, item.nCode, item.nConversionFactor,
								item.nScale, item.lActive, item.lDeleted, item.lApproved, item.lAdded, item.nAddFacilityUID,
								item.nAddUserUID, item.tAddTime, item.nUpdateFacilityUID, item.nUpdateUserUID, item.tUpdateTime,
								item.tMobileTime);
						}
						else
						{
							insertCount++;
							spResult = db.spl_Mobile_Units_Insert(item.nUnitUID, item.nUnitType, item.cUnitSymbol, item.cBaseUnit,
								item.cPrefix, item.cAtTemperature, item.cReferenceImpedence, item.nCode, item.nConversionFactor,
								item.nScale, item.lActive, item.lDeleted, item.lApproved, item.lAdded, item.nAddFacilityUID,
								item.nAddUserUID, item.tAddTime, item.nUpdateFacilityUID, item.nUpdateUserUID, item.tUpdateTime,
								item.tMobileTime);
						}
					}
					catch (Exception ex)
					{
						// An exception from one unit is logged and counted, and the loop moves on
						// to the next unit rather than abandoning the batch.
						McsLogger.Log(ex);
						failedCount++;
					}
					finally
					{
						if (spResult < 1)
						{
							errorCount++;
							McsLogger.Log($"Insert/Update appears to have failed for UID {item.nUnitUID}");
						}
					}
				}
				sw.Stop();
				McsLogger.Log($"Insert/Update {sw.ElapsedMilliseconds}ms ({recordCount} records processed; {updateCount} updated, {insertCount} inserted, {errorCount} failures, {failedCount} errors)");

				return new HttpResponseMessage(failedCount + errorCount > 0 ? HttpStatusCode.Conflict : HttpStatusCode.OK);
			}
		}

		/// <summary>
		/// Same flow for User records keyed by nUserUID; the user fields, including cPassword and
		/// tLastLogin, go to the procedures exactly as they arrive in the JSON.
		/// </summary>
		private HttpResponseMessage UpsertUsers(string json)
		{
			McsLogger.Log($"{nameof(UpsertUsers)}", LogMessageVerbosity.Verbose);
			var errorCount = 0;
			var failedCount = 0;
			var recordCount = 0;
			var insertCount = 0;
			var updateCount = 0;
			using (metconnectEntities db = new metconnectEntities())
			{
				Stopwatch sw = new Stopwatch();
				sw.Start();
				List<User> data = null;
				List<Guid?> uids = null;
				try
				{
					data = JsonConvert.DeserializeObject<List<User>>(json);
					McsLogger.Log($"Received {data.Count} records to upsert (json length: {json.Length})");
					uids = db.spl_Mobile_Users_GetAllUIDs()?.ToList() ?? new List<Guid?>();
				}
				catch (Exception ex)
				{
					McsLogger.Log(ex);
					return new HttpResponseMessage(HttpStatusCode.InternalServerError);
				}

				McsLogger.Log($"{nameof(UpsertUsers)}: Get UIDs {sw.ElapsedMilliseconds}ms");
				sw.Restart();
				foreach (var item in data)
				{
					int spResult = 0;
					recordCount++;
					try
					{
						if (uids.Contains(item.nUserUID))
						{
							updateCount++;
							spResult = db.spl_Mobile_Users_Update(item.nUserUID, item.cFirstName, item.cLastName,
								item.cInitials, item.cUsername, item.cPassword, item.tLastLogin, item.lActive, item.lDeleted,
								item.lApproved, item.lAdded, item.nAddFacilityUID, item.nAddUserUID, item.tAddTime,
								item.nUpdateFacilityUID, item.nUpdateUserUID, item.tUpdateTime, item.tMobileTime);
						}
						else
						{
							insertCount++;
							spResult = db.spl_Mobile_Users_Insert(item.nUserUID, item.cFirstName, item.cLastName,
								item.cInitials, item.cUsername, item.cPassword, item.tLastLogin, item.lActive, item.lDeleted,
								item.lApproved, item.lAdded, item.nAddFacilityUID, item.nAddUserUID, item.tAddTime,
								item.nUpdateFacilityUID, item.nUpdateUserUID, item.tUpdateTime, item.tMobileTime);
						}
					}
					catch (Exception ex)
					{
						McsLogger.Log(ex);
						failedCount++;
					}
					finally
					{
						if (spResult < 1)
						{
							errorCount++;
							McsLogger.Log($"Insert/Update appears to have failed for UID {item.nUserUID}");
						}
					}
				}
				sw.Stop();
				// Failures and errors are reported separately; since every thrown record also
				// counts as a failure, the errors figure never exceeds the failures figure.
				McsLogger.Log($"Insert/Update {sw.ElapsedMilliseconds}ms ({recordCount} records processed; {updateCount} updated, {insertCount} inserted, {errorCount} failures, {failedCount} errors)");

				return new HttpResponseMessage(failedCount + errorCount > 0 ? HttpStatusCode.Conflict : HttpStatusCode.OK);
			}
		}

		/// <summary>
		/// Same flow for Workstations records keyed by nWorkstationUID, passing names, ids, remote
		/// server, mode and the login and checkout dates to the Workstations procedures.
		/// </summary>
		private HttpResponseMessage UpsertWorkstations(string json)
		{
			McsLogger.Log($"{nameof(UpsertWorkstations)}", LogMessageVerbosity.Verbose);
			var errorCount = 0;
			var failedCount = 0;
			var recordCount = 0;
			var insertCount = 0;
			var updateCount = 0;
			using (metconnectEntities db = new metconnectEntities())
			{
				Stopwatch sw = new Stopwatch();
				sw.Start();
				List<Workstations> data = null;
				List<Guid?> uids = null;
				try
				{
					// Parsing finishes before any procedure runs, so a malformed payload or a type
					// mismatch in any element yields 500 with nothing written.
					data = JsonConvert.DeserializeObject<List<Workstations>>(json);
					McsLogger.Log($"Received {data.Count} records to upsert (json length: {json.Length} bytes)");
					uids = db.spl_Mobile_Workstations_GetAllUIDs()?.ToList() ?? new List<Guid?>();
				}
				catch (Exception ex)
				{
					McsLogger.Log(ex);
					return new HttpResponseMessage(HttpStatusCode.InternalServerError);
				}

				McsLogger.Log($"{nameof(UpsertWorkstations)}: Get UIDs {sw.ElapsedMilliseconds}ms");
				sw.Restart();
				foreach (var item in data)
				{
					int spResult = 0;
					recordCount++;
					try
					{
						if (uids.Contains(item.nWorkstationUID))
						{
							updateCount++;
							spResult = db.spl_Mobile_Workstations_Update(item.nWorkstationUID, item.cWorkstationName, item.cWorkstationId,
								item.cUserName, item.cMobileId, item.cRemoteServer, item.cMode, item.tLoginDate, item.tLastLogin,
								item.tMobileLoginDate, item.tCheckoutDate, item.lActive, item.lDeleted, item.lApproved, item.lAdded,
								item.nAddFacilityUID, item.nAddUserUID, item.tAddTime, item.nUpdateFacilityUID, item.nUpdateUserUID,
								item.tUpdateTime, item.tMobileTime);
						}
						else
						{
							insertCount++;
							spResult = db.spl_Mobile_Workstations_Insert(item.nWorkstationUID, item.cWorkstationName, item.cWorkstationId,
								item.cUserName, item.cMobileId, item.cRemoteServer, item.cMode, item.tLoginDate, item.tLastLogin,
								item.tMobileLoginDate, item.tCheckoutDate, item.lActive, item.lDeleted, item.lApproved, item.lAdded,
								item.nAddFacilityUID, item.nAddUserUID, item.tAddTime, item.nUpdateFacilityUID, item.nUpdateUserUID,
								item.tUpdateTime, item.tMobileTime);
						}
					}
					catch (Exception ex)
					{
						McsLogger.Log(ex);
						failedCount++;
					}
					finally
					{
						if (spResult < 1)
						{
							errorCount++;
							McsLogger.Log($"Insert/Update appears to have failed for UID {item.nWorkstationUID}");
						}
					}
				}
				sw.Stop();
				McsLogger.Log($"Insert/Update {sw.ElapsedMilliseconds}ms ({recordCount} records processed; {updateCount} updated, {insertCount} inserted, {errorCount} failures, {failedCount} errors)");

				// Conflict is returned for any nonzero failure total, even when only one of many
				// records failed.
				return new HttpResponseMessage(failedCount + errorCount > 0 ? HttpStatusCode.Conflict : HttpStatusCode.OK);
			}
		}
	}
}
