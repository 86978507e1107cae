/*
 * Observable list of progress info items that notifies bindings of changes.
 */
using System.Collections.ObjectModel;

namespace Selmetra.Calibration.Metcal
{
	public class ProgressCollection : ObservableCollection<IProgressInfo> {}
}
