using System;
using System.Windows;
using System.Windows.Controls;

namespace EncryptionUpdateTool {
    /// <summary>
    /// Lists the SQL Server instances found on the network; the user picks one or types a name
    /// </summary>
    public partial class SqlServerBrowserDialog: Window {
        /// <summary>
        /// The chosen server, or null when no name was chosen or typed
        /// </summary>
        public string SelectedServer { get; private set; }

        public SqlServerBrowserDialog(Window owner) {
            Owner = owner;
            InitializeComponent();

            // The network search can take several seconds, so it runs on its own thread.
            Loaded += (src, args) => {
                var thread = new System.Threading.Thread(() => {
                    var instances = SqlInstanceFinder.ListInstances();
                    Dispatcher.BeginInvoke(new Action(() => {
                        ServerList.ItemsSource = instances;
                        SearchStatus.Content = instances.Count > 0 ? "SQL Server instances found:" : "No SQL Server instances found. Type a server name.";
                    }));
                });
                thread.IsBackground = true;
                thread.Start();
            };
        }

        private void ServerList_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            if (ServerList.SelectedItem != null) {
                ServerName.Text = ServerList.SelectedItem.ToString();
            }
        }

        private void OkButton_Click(object sender, RoutedEventArgs e) {
            var name = ServerName.Text.Trim();
            SelectedServer = name.Length > 0 ? name : null;
            DialogResult = true;
        }
    }
}
