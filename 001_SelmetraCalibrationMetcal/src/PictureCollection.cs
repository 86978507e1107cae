/*
 * Observable list of picture info items that notifies bindings of changes.
 */
using System.Collections.ObjectModel;

namespace Selmetra.Calibration.Metcal
{
	public class PictureCollection : ObservableCollection<IPictureInfo> {}
}
