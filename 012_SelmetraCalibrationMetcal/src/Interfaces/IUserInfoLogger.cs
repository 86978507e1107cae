/*
 * Start and stop contract; the shown implementation ignores repeated calls.
 */
namespace Selmetra.Calibration.Metcal.Interfaces {
    public interface IUserInfoLogger {
        void Start();
        void Stop();
    }
}
