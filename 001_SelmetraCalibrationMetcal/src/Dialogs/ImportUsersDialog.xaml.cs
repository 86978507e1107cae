using System.Windows;
using Microsoft.Win32;
using Metcal.i18n;
using Selmetra.Calibration.Metcal.Interfaces;

namespace Selmetra.Calibration.Metcal.Dialogs
{
	/// <summary>
	/// Picks a users file (first name, last name, user name, groups) and imports it through
	/// ImportFileReader, which logs the lines it could not take; shows how many users were added.
	/// </summary>
	public partial class ImportUsersDialog : Window
	{
		private readonly IRunTimeApp _app;

		public ImportUsersDialog(IRunTimeApp app)
		{
			_app = app;
			InitializeComponent();
			Title = L.Instance.__("Manage_Users");
		}

		private void Browse_Click(object sender, RoutedEventArgs e)
		{
			var dlg = new OpenFileDialog { Filter = "CSV (*.csv)|*.csv|All files (*.*)|*.*" };
			if (dlg.ShowDialog(this) == true)
			{
				FilePath.Text = dlg.FileName;
			}
		}

		private void Import_Click(object sender, RoutedEventArgs e)
		{
			new ImportFileReader(_app, this).ImportUsers(FilePath.Text, out int added);
			UsersAdded.Content = added;
		}
	}
}
