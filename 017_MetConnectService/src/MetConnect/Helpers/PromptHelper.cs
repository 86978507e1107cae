/*
 * Turns stored prompt JSON text into a list of prompt objects. The text is parsed as a JSON array,
 * and each element is passed to Prompt.Deserialize separately.
 */
using System.Collections.Generic;
using Selmetra.Calibration.Metcal.Prompts;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MetConnect.Helpers
{
    public static class PromptHelper
    {
        public static List<object> ProcessPromptData(string dbPromptData)
        {
            // Null, empty or whitespace input returns null rather than an empty list, so callers
            // must null-check.
            if (string.IsNullOrWhiteSpace(dbPromptData))
            {
                return null;
            }

            // Parse the JSON prompt data
            JArray jsonArray = JsonConvert.DeserializeObject<JArray>(dbPromptData,
                new JsonSerializerSettings
                {
                    TypeNameHandling = TypeNameHandling.Auto,
                    NullValueHandling = NullValueHandling.Ignore
                });

            var deserializedData = new List<object>();

            // Deserialize each prompt using Selmetra.Calibration.Metcal.Prompts.Prompt.Deserialize
            foreach (var item in jsonArray)
            {
                // Use the prompt types implementation to deserialize
                var prompt = Prompt.Deserialize(item.ToString());
                // Null results are dropped, so three elements with one null give two prompts, in
                // array order. An input of "[]" gives an empty list.
                if (prompt != null)
                {
                    deserializedData.Add(prompt);
                }
            }

            return deserializedData;
        }
    }
}
