/*
 * Answers visibility and enabled queries per securable item and lets cached permissions be
 * discarded.
 */
using Selmetra.Calibration.Metcal.Enums;

namespace MetCalConfigurationLib
{
    public interface IMetCalProperty
    {
        bool IsVisible(SecurableItem securableItem);
        bool IsEnabled(SecurableItem securableItem);
        void ResetPermissions();
    }
}
