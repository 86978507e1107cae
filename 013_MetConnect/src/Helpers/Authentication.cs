using System.Configuration;

namespace MetConnect.Helpers
{
    /// <summary>
    /// The API's credentials: callers send the serial number as "Authorization: Basic &lt;serial&gt;".
    /// </summary>
    public sealed class Authentication
    {
        public static Authentication Instance { get; } = new Authentication();

        private Authentication()
        {
        }

        /// <summary>
        /// The serial number, from the SerialNumber setting; none when it is not set.
        /// </summary>
        public string SerialNumber => ConfigurationManager.AppSettings["SerialNumber"];
    }
}
