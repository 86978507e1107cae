/*
 * Declares an exception whose constructors hand a message, and optionally a cause, straight to
 * System.Exception.
 */
namespace Selmetra.Calibration.Encryption
{
    public class EncryptionException : System.Exception
    {
        public EncryptionException(string errorMessage) 
                : base(errorMessage)
        {

        }

        /// <summary>
        /// The cause becomes InnerException, which keeps the underlying failure available.
        /// </summary>
        public EncryptionException(string errorMessage, System.Exception innerEx) 
                : base(errorMessage, innerEx)
        {

        }
    }
}
