/*
 * Shared entry point that forwards permission queries to one of two backends, created on the first
 * visibility or enabled query according to RunTime.UseMetTeam.
 */
using Selmetra.Calibration.Metcal.Enums;
using Metcal;

namespace MetCalConfigurationLib
{
    public sealed class MetCalConfiguration
    {
        private IMetCalProperty _metcalSecurity;
        private static MetCalConfiguration _instance;

        public static MetCalConfiguration GetInstance()
        {
            if (_instance == null)
            {
                _instance = new MetCalConfiguration();
            }

            return _instance;
        }

        private MetCalConfiguration()
        {

        }

        public void ResetPermissions()
        {
            // Does nothing before the first query, since no backend exists yet; the chosen backend
            // is kept and only its cached permissions are cleared.
            _metcalSecurity?.ResetPermissions();
        }

        public bool IsVisible(SecurableItem securableItem)
        {
            SetMetcalPermissionType();

            return _metcalSecurity.IsVisible(securableItem);
        }

        public bool IsEnabled(SecurableItem securableItem)
        { 
            SetMetcalPermissionType();

            return _metcalSecurity.IsEnabled(securableItem);
        }

        private void SetMetcalPermissionType()
        {
            if (_metcalSecurity == null)
            {
                // The choice is made once, so a later change of RunTime.UseMetTeam does not switch
                // backends.
                _metcalSecurity = RunTime.UseMetTeam ? (IMetCalProperty)new MetTeamPermission() : new MetConnectPermission();
            }
        }
    }
}
