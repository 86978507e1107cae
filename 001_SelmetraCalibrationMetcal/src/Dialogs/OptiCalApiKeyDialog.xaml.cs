using System;
using System.Windows;
using Selmetra.Calibration.Metcal.Interfaces;
using Metcal.i18n;
using System.Windows.Interop;
using Selmetra.Calibration.Metcal.Helpers;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Selmetra.Calibration.OptiCal;
using Selmetra.Calibration.Metcal.McRegistry;

namespace Selmetra.Calibration.Metcal.Dialogs
{
	/// <summary>
	/// Interaction logic for OptiCalApiKeyDialog.xaml
	/// </summary>
	public partial class OptiCalApiKeyDialog : Window, INotifyPropertyChanged
	{
		const int HELP_TOPIC_ID = 4537;

		private readonly IRunTimeApp _app;

		private string _apiKey;

		public event PropertyChangedEventHandler PropertyChanged;

		protected void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="app">Application specific interface that allows access to application functions.</param>
		public OptiCalApiKeyDialog(IRunTimeApp app)
		{
			this._app = app;

			InitializeComponent();

			// Set before the window is shown, so CenterOwner centres it over the main window.
			this.Owner = WindowHelper.MainWindow;

			// Starts from the stored key, so OK with no edits writes the same value back.
			_apiKey = MetcalStorage.GetOptiCalApiKey();

			// Set the data context so the bindings use this instance.
			this.DataContext = this;

			this.Title = L.Instance.__("OPTICAL_API_KEY");

			// Runs on every activation, keeping the window on top and without a control box, so it
			// closes only through OK or Cancel.
			this.Activated += (sender, args) =>
			{
				WindowHelper.BringToTop(this);
				WindowHelper.RemoveControlBox(this);
			};
		}

		/// <summary>
		/// Get or set the OptiCal ApiKey
		/// </summary>
		public string ApiKey
		{
			get
			{
				return _apiKey;
			}
			set
			{
				_apiKey = value;
				NotifyPropertyChanged("ApiKey");
			}
		}

		/// <summary>
		/// Event handler for the ok button on the API key window.
		/// </summary>
		private void Ok_Click(object sender, RoutedEventArgs e)
		{
			// An empty or whitespace key skips the format check and is stored as-is. Only a
			// non-blank key must match the expected format.
			if (!string.IsNullOrWhiteSpace(_apiKey) && !OptiCal.OptiCal.IsValidApiKeyFormat(_apiKey))
			{
				MCLogger.Log("Validation failed for OptiCal API key format.", LogVerbosity.Verbose);
				MCMessageBox.ShowErrorDialog("OPTICAL_REQUIRES_VALID_KEY_VALUE");
				return;
			}

			// If storage fails, the dialog stays open with the entered key so the user can retry
			// or cancel.
			var result = MetcalStorage.SetOptiCalApiKey(_apiKey);
			if (!result)
			{
				MCMessageBox.ShowErrorDialog("ERROR_WRITING_OPTICAL_SETTINGS");
				return;
			}

			this.DialogResult = true;
			this.Close();
		}

		/// <summary>
		/// Event handler for the cancel button on the API key window.
		/// </summary>
		private void Cancel_Click(object sender, RoutedEventArgs e)
		{
			this.DialogResult = false;
			this.Close();
		}

		/// <summary>
		/// Event handler for the F1 key.
		/// </summary>
		private void Help_Click(object sender, EventArgs e)
		{
			var interopHelper = new WindowInteropHelper(this);
			// EnsureHandle guarantees a native handle exists before it is passed to the help
			// viewer as its owner.
			interopHelper.EnsureHandle();

			_app.ShowHelp(interopHelper.Handle, HELP_TOPIC_ID);
		}
	}
}
