/*
 * Observable list of status bar info items that notifies bindings of changes.
 */
using System.Collections.ObjectModel;

namespace Selmetra.Calibration.Metcal
{
	public class StatusBarCollection : ObservableCollection<IStatusBarInfo> { }
	
}
