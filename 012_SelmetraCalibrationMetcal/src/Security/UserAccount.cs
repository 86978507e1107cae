using System;
using System.Linq;

namespace Selmetra.Calibration.Metcal
{
    /// <summary>
    /// A user account of the runtime program's own user store.
    /// </summary>
    public class UserAccount
    {
        private const int MaxFieldLength = 50;

        public Guid ID { get; set; }
        public string UserName { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string PasswordHash { get; set; }
        public bool Active { get; set; } = true;

        /// <summary>
        /// User names the program keeps for itself; none is reserved by this library.
        /// </summary>
        public static string[] GetReservedUserNames()
        {
            return new string[0];
        }

        public bool IsUserNameValid()
        {
            return !string.IsNullOrWhiteSpace(UserName) && UserName.Length <= MaxFieldLength
                && !GetReservedUserNames().Any(u => u.Equals(UserName, StringComparison.CurrentCultureIgnoreCase));
        }

        public bool IsUserValid()
        {
            return ID != Guid.Empty && !string.IsNullOrWhiteSpace(FirstName) && FirstName.Length <= MaxFieldLength
                && !string.IsNullOrWhiteSpace(LastName) && LastName.Length <= MaxFieldLength;
        }
    }
}
