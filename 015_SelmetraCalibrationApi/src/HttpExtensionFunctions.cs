/*
 * Stamps the response passed to AddCustomHeaders with an API-Version header of the form
 * Name/Version, taken from the assembly that calls it. Any failure is ignored, so the response is
 * still returned.
 */
namespace Selmetra.Calibration.Api
{
    public static class HttpExtensionFunctions
    {
        public static System.Net.Http.HttpResponseMessage AddCustomHeaders(this System.Net.Http.HttpResponseMessage response)
        {
            try
            {
                var version = System.Reflection.Assembly.GetCallingAssembly().GetName();

                response.Headers.Add("API-Version", string.Format("{0}/{1}", version.Name, version.Version));
            }
            catch {
                /* No Error implementation required / Deliberately left Empty. */
            }
            return response;
        }
    }
}
