using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using GuidHelper;
using Metteam.Client;
using Selmetra.Calibration.Metcal.Constants;
using Selmetra.Calibration.Metcal.Helpers;
using File = MetConnectService.File;

namespace Metteam.Storage
{
    /// <summary>
    /// The storage of the runtime program on a Metteam server: a data service client for the
    /// records and plain HTTP posts for bulk point data. Nothing connects before the first call.
    /// </summary>
    public partial class MtsMetcalStorage
    {
        private const string PASS = "PASS";
        private const string FAIL = "FAIL";

        private readonly MetteamContext dataContext;
        private readonly string _metteamUri;
        private readonly int _chunkSize = 50;
        private Dictionary<string, string> _sysDefaults = new Dictionary<string, string>();

        // Answers to procedure prompts that overwrite the call sheet results of the group run.
        private bool _csr_prompt_cStatus_update, _csr_prompt_mNotes_update, _csr_prompt_cCallSheetResultType_update;
        private string _csr_prompt_cStatus, _csr_prompt_mNotes, _csr_prompt_cCallSheetResultType;
        private string _groupRunUID;

        private readonly List<Unit> _units = new List<Unit>();
        private readonly List<Format> _formats = new List<Format>();

        private static readonly Dictionary<string, decimal> SiPrefixes = new Dictionary<string, decimal>
        {
            { "p", 1e-12m }, { "n", 1e-9m }, { "u", 1e-6m }, { "\u00b5", 1e-6m }, { "m", 1e-3m }, { "c", 1e-2m },
            { "k", 1e3m }, { "M", 1e6m }, { "G", 1e9m }, { "T", 1e12m }
        };

        /// <param name="metteamUrl">Root of the Metteam server (MetTeamServerUrl of the settings).</param>
        public MtsMetcalStorage(string metteamUrl)
        {
            _metteamUri = metteamUrl.EndsWith("/") ? metteamUrl : metteamUrl + "/";
            dataContext = new MetteamContext(new Uri(_metteamUri));
        }

        public string UserId { get; private set; }

        public string ActiveFacility { get; private set; }

        private Guid CurrentUserUID => Guid.TryParse(UserId, out var id) ? id : KnownGuids.GuidUsersAdmin;

        private Guid CurrentFacilityUID => Guid.TryParse(ActiveFacility, out var id) ? id : KnownGuids.GuidFacilitiesDefault;

        public void Dispose()
        {
            foreach (var descriptor in dataContext.Entities.ToList())
            {
                dataContext.Detach(descriptor.Entity);
            }
            _units.Clear();
            _formats.Clear();
        }

        public void LogException(Exception e, string where)
        {
            StorageLogger.Log($"Exception in {where}: {e}", LogVerbosity.Minimum);
        }

        /// <summary>
        /// The units and number formats the transforms look up, as the server holds them.
        /// </summary>
        internal void LoadUnitsAndFormats(IEnumerable<Unit> units, IEnumerable<Format> formats)
        {
            _units.Clear();
            _units.AddRange(units);
            _formats.Clear();
            _formats.AddRange(formats);
        }

        /// <summary>
        /// The unit with this prefix and base unit (case matters: m is milli, M mega). A unit the
        /// server lacks is added to the context and written by the next save. No unit at all is
        /// the blank unit.
        /// </summary>
        public Guid? GetOrCreateUnitUID(string prefix, string unit, Guid facilityUID, Guid userUID)
        {
            prefix = prefix ?? string.Empty;
            unit = unit ?? string.Empty;
            if (prefix.Length + unit.Length == 0)
            {
                return KnownGuids.GuidUnitsBlank;
            }

            var found = _units.FirstOrDefault(u => (u.cPrefix ?? string.Empty) == prefix && (u.cBaseUnit ?? string.Empty) == unit && u.lDeleted == 0);
            if (found == null)
            {
                decimal factor;
                found = new Unit { nUnitUID = Guid.NewGuid(), cPrefix = prefix, cBaseUnit = unit, cUnitSymbol = prefix + unit,
                    nConversionFactor = SiPrefixes.TryGetValue(prefix, out factor) ? factor : 1m };
                Stamp(found, facilityUID, userUID);
                StorageLogger.Log($"Creating unit '{found.cUnitSymbol}'");
                dataContext.AddToUnits(found);
                _units.Add(found);
            }
            return found.nUnitUID;
        }

        /// <summary>
        /// The format with as many decimals as the number text shows (mantissa only for
        /// exponent notation); null when the server has none. No text is the blank format.
        /// </summary>
        public Guid? GetFormatUID(string number)
        {
            if (string.IsNullOrWhiteSpace(number))
            {
                return KnownGuids.GuidFormatsBlank;
            }

            var mantissa = number.Trim().Split('E', 'e')[0];
            var point = mantissa.IndexOf('.');
            var scale = point < 0 ? 0 : mantissa.Length - point - 1;
            return _formats.FirstOrDefault(f => f.nScale == scale && f.lDeleted == 0)?.nFormatUID;
        }

        /// <summary>
        /// The number written in the text (invariant culture, exponent allowed); null when there
        /// is none.
        /// </summary>
        public double? ConvertToDouble(string number)
        {
            double value;
            return double.TryParse(number?.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : (double?)null;
        }

        /// <summary>
        /// A value in ppm as percent: 1 ppm is 0.0001 %.
        /// </summary>
        public double? ConvertToDoublePpmToPercent(string number)
        {
            return ConvertToDouble(number) / 10000;
        }

        /// <summary>
        /// The procedure with this name and revision. With a hash, the one whose attached file
        /// has that hash, else one with no file attached yet; null when the file has changed.
        /// </summary>
        private Procedure GetProcedure(string name, string rev, string hash, bool activeOnly)
        {
            var procedures = dataContext.Procedures.Where(p => p.cProcedureName == name && p.cRevision == rev && p.lDeleted == 0).ToList()
                .Where(p => !activeOnly || p.lActive != 0).ToList();
            if (string.IsNullOrEmpty(hash))
            {
                return procedures.FirstOrDefault();
            }

            foreach (var procedure in procedures.Where(p => p.nAttTemplateUID != null))
            {
                if (GetFileObject(procedure.nAttTemplateUID.Value)?.cMd5 == hash)
                {
                    return procedure;
                }
            }
            return procedures.FirstOrDefault(p => p.nAttTemplateUID == null);
        }

        private Procedure CreateProcedure(string name, string rev, DateTime revisionDate, Guid categoryUID)
        {
            var procedure = new Procedure
            {
                nProcedureUID = Guid.NewGuid(), nCategoryUID = categoryUID, cProcedureName = name, cProcedureNumber = name,
                cRevision = rev, tRevisionDate = revisionDate
            };
            Stamp(procedure, CurrentFacilityUID, CurrentUserUID);
            return procedure;
        }

        private void CreateTypeProcedureDefault(Guid procedureUID, Guid typeUID)
        {
            var tpd = new TypeProcedureDefault { nTypeProcedureDefaultUID = Guid.NewGuid(), nProcedureUID = procedureUID, nTypeUID = typeUID };
            Stamp(tpd, CurrentFacilityUID, CurrentUserUID);
            dataContext.AddToTypeProcedureDefaults(tpd);
            SaveChanges("create type procedure default");
        }

        private File GetFileObject(Guid fileUID)
        {
            return dataContext.Files.Where(f => f.nFileUID == fileUID).FirstOrDefault();
        }

        /// <summary>
        /// Adds a file record for the procedure file and sends its content as the record's stream.
        /// </summary>
        private Guid UploadPxe(string path, string fileName, string hash)
        {
            var file = new File { nFileUID = Guid.NewGuid(), cFileName = fileName, cFileType = System.IO.Path.GetExtension(fileName).TrimStart('.'), cMd5 = hash };
            Stamp(file, CurrentFacilityUID, CurrentUserUID);
            dataContext.AddToFiles(file);
            using (var stream = System.IO.File.OpenRead(path))
            {
                dataContext.SetSaveStream(file, stream, false, "application/octet-stream", fileName);
                SaveChanges("upload " + fileName);
            }
            return file.nFileUID;
        }

        /// <summary>
        /// The active system defaults, by property name.
        /// </summary>
        public IDictionary<string, string> GetSystemDefaults()
        {
            var defaults = new Dictionary<string, string>();
            foreach (var systemDefault in dataContext.SystemDefaults.Where(d => d.lDeleted == 0 && d.lActive != 0))
            {
                defaults[systemDefault.cProperty] = systemDefault.cValue;
            }
            _sysDefaults = defaults;
            return defaults;
        }

        private List<CallSheetResult> GetCallSheetResults(Guid callSheetUID)
        {
            return dataContext.CallSheetResults.Where(x => x.nCallSheetUID == callSheetUID && x.lDeleted == 0).ToList();
        }

        /// <summary>
        /// A calibration procedure is one in the runtime program's procedure category.
        /// </summary>
        private bool IsCalProc(Guid procedureUID)
        {
            var procedure = dataContext.Procedures.Where(p => p.nProcedureUID == procedureUID).FirstOrDefault();
            return procedure?.nCategoryUID == KnownGuids.GuidCategoryProcedureMetcal;
        }

        /// <summary>
        /// A run status of pass (or pass, indeterminate) is PASS, any other FAIL.
        /// </summary>
        private string DeterminePassFail(ushort status)
        {
            return status == MiscConstants.TEST_RESULT_PASS || status == MiscConstants.TEST_RESULT_PASS_INDETERMINATE ? PASS : FAIL;
        }

        private string DeterminePassFail(List<Point> points)
        {
            return points.Any(p => IsFail(p.cPointPassFailStatus)) ? FAIL : PASS;
        }

        private string DeterminePassFail(IEnumerable<CallSheetResult> results)
        {
            return results.Any(r => IsFail(r.cStatus)) ? FAIL : PASS;
        }

        private static bool IsFail(string status)
        {
            return status != null && status.Trim().StartsWith(FAIL, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Without times of its own, a result record runs from its first to its last point.
        /// </summary>
        private void SetStartEndVague(List<Point> points, CallSheetResult csr)
        {
            csr.tStartTime = points.Min(p => p.tPointDateTime);
            csr.tEndTime = points.Max(p => p.tPointDateTime);
        }

        /// <summary>
        /// A step run again leaves a point per run: only the last run's point of each step
        /// (test step and second test step, from the extended strings) stays.
        /// </summary>
        private void RemoveRetakenPoints(ref List<Point> points, List<PointExString> pointExStrings)
        {
            var steps = pointExStrings.ToDictionary(x => x.nPointUID, x => (x.cField009 + "\n" + x.cField010).Trim());
            var last = new Dictionary<string, Point>();
            foreach (var point in points)
            {
                string step;
                if (steps.TryGetValue(point.nPointUID, out step) && step.Length > 0)
                {
                    last[step] = point;
                }
            }
            points = points.Where(p => !steps.TryGetValue(p.nPointUID, out var step) || step.Length == 0 || last[step] == p).ToList();
        }

        private void SaveChanges(string what)
        {
            StorageLogger.Log("Saving " + what, LogVerbosity.Detailed);
            dataContext.SaveChanges();
        }

        /// <summary>
        /// Posts the text to the server and returns its reply.
        /// </summary>
        private string PostData(string url, string data, string contentType)
        {
            using (var client = new WebClient { Credentials = dataContext.Credentials, Encoding = Encoding.UTF8 })
            {
                client.Headers[HttpRequestHeader.ContentType] = contentType;
                return client.UploadString(url, data);
            }
        }

        /// <summary>
        /// Sets who added the record, where and when, and marks it active.
        /// </summary>
        private static void Stamp(object record, Guid facilityUID, Guid userUID)
        {
            var now = DateTime.UtcNow;
            var values = new Dictionary<string, object>
            {
                { "nAddFacilityUID", facilityUID }, { "nAddUserUID", userUID }, { "tAddTime", now },
                { "nUpdateFacilityUID", facilityUID }, { "nUpdateUserUID", userUID }, { "tUpdateTime", now },
                { "tMobileTime", now }, { "lActive", -1 }
            };
            foreach (var value in values)
            {
                record.GetType().GetProperty(value.Key)?.SetValue(record, value.Value);
            }
        }
    }
}
