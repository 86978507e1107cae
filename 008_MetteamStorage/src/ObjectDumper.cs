using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Newtonsoft.Json;

namespace Metteam.Storage
{
    /// <summary>
    /// Collects the records a save works on. When the save fails, DumpData writes them, as they
    /// are at that moment, with the error to a file beside the log for support.
    /// </summary>
    public class ObjectDumper
    {
        private readonly List<KeyValuePair<string, object>> _items = new List<KeyValuePair<string, object>>();

        public void AddHeader(string header)
        {
            _items.Add(new KeyValuePair<string, object>(header, null));
        }

        public void AddObject(object item)
        {
            _items.Add(new KeyValuePair<string, object>(null, item));
        }

        public void DumpData(Exception e)
        {
            var text = new StringBuilder();
            text.AppendLine(e.ToString());
            var settings = new JsonSerializerSettings { ReferenceLoopHandling = ReferenceLoopHandling.Ignore, Formatting = Formatting.Indented };
            foreach (var item in _items)
            {
                text.AppendLine(item.Key != null ? "[" + item.Key + "]" : JsonConvert.SerializeObject(item.Value, settings));
            }

            var path = Path.Combine(Path.GetTempPath(), $"MetteamStorage_{DateTime.Now:yyyyMMdd_HHmmss_fff}.dump");
            System.IO.File.WriteAllText(path, text.ToString());
            StorageLogger.Log("Save data written to " + path);
        }
    }
}
