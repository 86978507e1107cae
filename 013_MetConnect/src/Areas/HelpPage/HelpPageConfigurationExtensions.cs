using System.Collections.Generic;
using System.Net.Http.Headers;
using System.Web.Http;
using System.Web.Http.Description;

namespace MetConnect.Areas.HelpPage
{
    public static class HelpPageConfigurationExtensions
    {
        private const string SamplesKey = "MS_HelpPageSamples";

        /// <summary>Sets where the help page reads the API's descriptions.</summary>
        public static void SetDocumentationProvider(this HttpConfiguration config, IDocumentationProvider documentationProvider)
        {
            config.Services.Replace(typeof(IDocumentationProvider), documentationProvider);
        }

        /// <summary>Sets the sample that the help page shows for a media type.</summary>
        public static void SetSampleForMediaType(this HttpConfiguration config, object sample, MediaTypeHeaderValue mediaType)
        {
            config.GetSamples()[mediaType] = sample;
        }

        /// <summary>The samples by media type, for the help page's views.</summary>
        public static IDictionary<MediaTypeHeaderValue, object> GetSamples(this HttpConfiguration config)
        {
            return (IDictionary<MediaTypeHeaderValue, object>)config.Properties.GetOrAdd(SamplesKey, key => new Dictionary<MediaTypeHeaderValue, object>());
        }
    }
}
