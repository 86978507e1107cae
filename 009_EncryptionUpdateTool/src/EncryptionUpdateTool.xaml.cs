/*
 * Runs a WPF window that rehashes stored hash values in a SQL Server database with the FIPS
 * routines from the Encryption library. The database must have an active version that starts with
 * the configured AppliesToVersion. Choosing a server, login or database starts a thread that lists
 * the server's databases and re-checks that version, and the result decides whether the start
 * button is enabled. Start hands the chosen connection string to a BackgroundWorker, which reads
 * each hash table and uses hash length to find old-format rows. It queues UPDATE statements, can
 * write a CSV of new temporary passwords, then runs the statements on the same connection.
 * currentStep (0 idle, 1 running, 4 done) and isExitCalled tie together the start/abort button,
 * the closing handler and the completion handler, and every problem found raises issueCount, which
 * picks the closing message.
 */
using Selmetra.Calibration.Encryption.FIPS;
using Selmetra.Calibration.Metcal.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Encryption = Selmetra.Calibration.Encryption;

namespace EncryptionUpdateTool {
    public partial class EncryptionUpdateToolUI: Window {
        /// <summary>
        /// Current step the application is on
        /// </summary>
        int currentStep;

        /// <summary>
        /// List of databases that exist on the current server
        /// </summary>
        List<string> availableDatabases = new List<string>();

        /// <summary>
        /// Boolean flag to tell whether the exit button has been clicked
        /// </summary>
        bool isExitCalled;

        /// <summary>
        /// Count of known issues conveted during processing
        /// </summary>
        int issueCount;

        /// <summary>
        /// Background worker to handle long-running operations
        /// </summary>
        BackgroundWorker backgroundWorkerStepOne;

        /// <summary>
        /// Connection string to be used for all conversions
        /// </summary>
        string dbConnectionString;

        /// <summary>
        /// Log file to track all of the actions
        /// </summary>
        ErrorLog errorLog = new ErrorLog("encryption_update_tool");

        /// <summary>
        /// Flag to set when the process is using Integrated authentication
        /// </summary>
        bool isIntegratedLogin = true;

        /// <summary>
        /// Flag to set when running in MET/TEAM mode
        /// </summary>
        readonly bool isMETTEAMMode = ConfigurationManager.AppSettings.Get("Mode").Equals("MT");

        /// <summary>
        /// Username to use when Integrated is false
        /// </summary>
        string username = string.Empty;

        /// <summary>
        /// Password to use when Integrated is false
        /// </summary>
        string password = string.Empty;

        /// <summary>
        /// SQL server to connect to
        /// </summary>
        string server;

        /// <summary>
        /// Database version that is allowed to be used
        /// </summary>
        readonly string sourceDbVersion = ConfigurationManager.AppSettings.Get("AppliesToVersion");

        /// <summary>
        /// CSV log of passwords
        /// </summary>
        List<string> passwordLog = new List<string>();

        /// <summary>
        /// Default contructor to set up the UI items
        /// </summary>
        public EncryptionUpdateToolUI() {
            // The worker is created here, but its DoWork and RunWorkerCompleted handlers are
            // attached in EncryptionUpdate_Loaded, so the window must have loaded before
            // startConversion can run it.
            backgroundWorkerStepOne = new BackgroundWorker();
            Loaded += EncryptionUpdate_Loaded;
            Closing += OnClosing;
            InitializeComponent();

            // Force-new-hash only applies to the ConfigFiles and Files tables, which DoWork skips
            // unless Mode is "MT", so the checkbox is hidden in the other mode.
            ForceNewHash.Visibility = isMETTEAMMode ? Visibility.Visible : Visibility.Collapsed;
            var modeText = isMETTEAMMode ? "MET/TEAM" : "MET/CONNECT";
            Title += " - " + modeText;

            // A cancelled dialog or a null selection leaves the server and combo untouched;
            // otherwise listing runs on a new thread without first clearing the combo, unlike
            // updateDatabaselist.
            BrowseSqlServer.Click += (src, args) => {
                var browserWindow = new SqlServerBrowserDialog(this);
                var browserResult = browserWindow.ShowDialog();
                if (browserResult == true) {
                    server = browserWindow.SelectedServer;
                    if (server == null) {
                        return;
                    }
                    SelectedSqlServer.Text = server;
                    // updateDatabaseCombos makes a blocking SQL call, so it runs off the UI thread
                    // and marshals its UI work back through Dispatcher.BeginInvoke.
                    var thread = new System.Threading.Thread(updateDatabaseCombos);
                    thread.Start();
                }
            };

            SelectedSqlServer.LostFocus += (src, args) => {
                // updateDatabaselist reads and trims the text box again itself, so this assignment
                // and the one there give the same value.
                server = SelectedSqlServer.Text.Trim();
                updateDatabaselist();
            };

            RefreshSrc.Click += (src, args) => {
                // Nothing to refresh until a server has been chosen by the browser or by typing;
                // the null check only guards the first use.
                if (server == null) {
                    return;
                }
                var thread = new System.Threading.Thread(updateDatabaseCombos);
                thread.Start();
            };

            UserNameField.LostFocus += (src, args) => {
                // A blank user name is ignored, so clearing the field keeps the previously stored
                // user name for SQL logins.
                if (UserNameField.Text.Trim().Length > 0) {
                    username = UserNameField.Text.Trim();
                    updateDatabaselist();
                }
            };

            PasswordField.LostFocus += (src, args) => {
                // Unlike the user name, the password is stored even when empty, so the field
                // always tracks the box.
                password = PasswordField.Password;
                updateDatabaselist();
            };

            IntegratedLogin.Checked += (src, args) => {
                // Integrated security ignores the stored user name and password;
                // getConnectionStringFromUI only adds them when this flag is false.
                isIntegratedLogin = true;
                UserNameField.IsEnabled = false;
                PasswordField.IsEnabled = false;
                updateDatabaselist();
            };

            SqlLogin.Checked += (src, args) => {
                // Enables the credential fields and refreshes at once; until valid credentials are
                // entered, the listing fails and shows invalidCredentials.
                isIntegratedLogin = false;
                UserNameField.IsEnabled = true;
                PasswordField.IsEnabled = true;
                updateDatabaselist();
            };
        }

        /// <summary>
        /// Reads the txtBox containing the selected source database name & determines if the version is valid
        /// </summary>
        private void SelectedSourceDatabase_TextChanged(object sender, RoutedEventArgs e) {
            // getSourceConnectionString reads SelectedSourceDatabase.Text, so the sender's text is
            // copied there first; a name not in availableDatabases gives a null connection string
            // and checkDBVersion then returns false.
            SelectedSourceDatabase.Text = (sender as ComboBox).Text;
            var isVersionValid = checkDBVersion(getSourceConnectionString(), sourceDbVersion);
            // The version error only shows once a database is picked; the start button is also
            // re-evaluated, and that runs the version query a second time.
            invalidDbErrorLabel.Visibility = isVersionValid ? Visibility.Collapsed : Visibility.Visible;
            updateStartButtonStatus();
        }

        /// <summary>
        /// Updates the list of available databases on a separate thread
        /// </summary>
        private void updateDatabaselist() {
            server = SelectedSqlServer.Text.Trim();
            // Clears the old list at once so a database from the previous server or login can't
            // stay selectable while the new list loads.
            SelectedSourceDatabase.ItemsSource = new string[] { };
            invalidDbErrorLabel.Visibility = Visibility.Hidden;
            var thread = new System.Threading.Thread(updateDatabaseCombos);
            thread.Start();
        }

        /// <summary>
        /// Gets the list of databases from the selected server and updates the combox,
        /// when invoked from another thread, this will block on the updating of the combos
        /// </summary>
        private void updateDatabaseCombos() {
            // Both dispatcher calls are queued at the same priority and run in order, so the
            // second one sees the cursor captured by the first and restores it.
            var previousCursor = Cursors.Arrow;
            Dispatcher.BeginInvoke(new Action(() => {
                previousCursor = Mouse.OverrideCursor;
                // Disables the whole window during listing so the user can't change server or
                // credentials while this thread still reads the shared fields.
                setApplicationState(false, Cursors.Wait);
            }));

            if (isIntegratedLogin) {
                // Null user and password ask SqlInstanceFinder for an integrated login; this
                // thread reads server, username and password straight from the fields.
                availableDatabases = SqlInstanceFinder.ListDatabases(server, null, null);
            } else {
                availableDatabases = SqlInstanceFinder.ListDatabases(server, username, password);
            }

            Dispatcher.BeginInvoke(new Action(() => {
                // An empty or null list, or a blank server, is treated as a failed login: the
                // combo is emptied, the credentials warning shows and the window is re-enabled.
                if (availableDatabases == null ||
                    availableDatabases.Count == 0 ||
                    string.IsNullOrWhiteSpace(server)) {
                    SelectedSourceDatabase.ItemsSource = new string[] { };
                    invalidDbErrorLabel.Visibility = Visibility.Hidden;
                    invalidCredentials.Visibility = Visibility.Visible;
                    setApplicationState(true, previousCursor);
                    return;
                }

                invalidCredentials.Visibility = Visibility.Hidden;
                // Keeps the current name so the same database stays selected after a refresh when
                // it still exists.
                var currentDataSource = SelectedSourceDatabase.Text;
                SelectedSourceDatabase.ItemsSource = availableDatabases;

                if (SelectedSourceDatabase.Items.Count > 0) {
                    // IndexOf gives -1 when the old name is missing, so the first database is
                    // chosen; for example, an old selection at index 2 stays selected, while a
                    // missing one falls back to index 0.
                    var previousIndex = availableDatabases.IndexOf(currentDataSource);
                    SelectedSourceDatabase.SelectedIndex = previousIndex > 0 ? previousIndex : 0;
                }

                if (SelectedSourceDatabase.ItemsSource == null) {
                    setApplicationState(true, previousCursor);
                    return;
                }

                // Runs the version query on the UI thread after the list is shown; the window
                // stays disabled until setApplicationState below.
                var isVersionValid = checkDBVersion(getSourceConnectionString(), sourceDbVersion);
                invalidDbErrorLabel.Visibility = isVersionValid ? Visibility.Collapsed : Visibility.Visible;
                updateStartButtonStatus();

                setApplicationState(true, previousCursor);
            }));
        }

        /// <summary>
        /// Updates the state of the application and changes the cursor to the one provided
        /// </summary>
        /// <param name="isEnabled">whether the application is responding normally</param>
        /// <param name="cursor">Cursor to use</param>
        private void setApplicationState(bool isEnabled, Cursor cursor) {
            // ApplicationWindow is disabled while the database list loads; passing the saved
            // cursor back restores whatever override was in place before.
            ApplicationWindow.IsEnabled = isEnabled;
            Mouse.OverrideCursor = cursor;
        }

        /// <summary>
        /// Reads the newest active row (lActive = -1, latest tUpdateTime) of the Version table and
        /// returns true only if its trimmed text starts with expectedVersion. For example, an
        /// active "5.2.1 " with expected "5.2" passes. Every failure gives false: an open or query
        /// error, including a null connection string; no rows; a blank version; or a blank expected
        /// value.
        /// </summary>
        private bool checkDBVersion(string connectionString, string expectedVersion) {
            var activeVersion = string.Empty;
            var result = false;
            try {
                using (var versionConn = new SqlConnection(connectionString)) {
                    var commCheckVersion = "SELECT TOP 1 cVersion FROM [dbo].[Version] WHERE lActive=-1 ORDER BY tUpdateTime DESC";
                    using (var qVersion = new SqlCommand(commCheckVersion, versionConn)) {
                        versionConn.Open();
                        // ExecuteScalar returns null when no active row exists; that leaves
                        // activeVersion null, and the blank check below turns it into false.
                        activeVersion = (string)qVersion.ExecuteScalar();
                        versionConn.Close();
                    }
                }
            }  catch {
                result = false;
            }

            if (!string.IsNullOrWhiteSpace(activeVersion) && !string.IsNullOrWhiteSpace(expectedVersion)) {
                // The test is a prefix check, so an expected value of "5" also accepts an active
                // "5.10".
                result = activeVersion.Trim().StartsWith(expectedVersion);
            }

            // Must clear the connection pool to ensure database file isn't locked
            SqlConnection.ClearAllPools();

            return result;
        }

        /// <summary>
        /// Attach all handlers when the loaded event has occurred
        /// </summary>
        void EncryptionUpdate_Loaded(object sender, RoutedEventArgs e) {
            // DoWork and RunWorkerCompleted are attached once the window has loaded;
            // startConversion relies on them when it calls RunWorkerAsync.
            backgroundWorkerStepOne.DoWork += new DoWorkEventHandler(backgroundWorkerStepOne_DoWork);
            backgroundWorkerStepOne.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorkerStepOne_WorkerCompleted);

            // CryptoConfig reports the system FIPS policy; when it is on, the user is warned and
            // logged, and updateStartButtonStatus keeps the start button disabled.
            if (IsFIPSEnabled()) {
                var warningMessage = "WARNING: FIPS compliance is currently enabled!";
                progressBarMessage.Content = warningMessage;
                warningMessage += $" This process must be run on a machine where FIPS compliance is disabled. Disable FIPS compliance temporarily and reboot this machine or run this process on a different machine.";
                errorLog.WriteErrorLog(warningMessage);
                MessageBox.Show(warningMessage, "FIPS Compliance Enabled", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        /// <summary>
        /// Background working event where the bulk of work is done for Step 1 to update the hash values in the database
        /// </summary>
        void backgroundWorkerStepOne_DoWork(object sender, DoWorkEventArgs e) {
            // Set on the worker thread; OnClosing and startButton_Click read it to treat the
            // process as running and ask before aborting.
            currentStep = 1;

            var forceNewHash = false;
            var updateUserPasswords = false;
            // One UTC timestamp is built per run and appended to every UPDATE, so all rows changed
            // in this run get the same tUpdateTime.
            var updateRecordSql = ", [tUpdateTime] = '" + DateTime.UtcNow.ToString("yyyyMMdd HH:mm:ss") + "'";

            // Invoke is synchronous, so both checkbox values are read on the UI thread before any
            // table is processed.
            Dispatcher.Invoke(new Action(() => {
                progressBar.Visibility = Visibility.Visible;
                progressBarLabel.Visibility = Visibility.Visible;
                forceNewHash = ForceNewHash.IsChecked.Value;
                updateUserPasswords = CreateTemporaryPasswords.IsChecked.Value;
            }));

            // Maps each table to its UID column; the hash column is picked per table below,
            // cPassword for Users and cMd5 for the rest.
            var tableInfo = new Dictionary<string, string>() {
                { "ConfigFiles" , "nConfigFileUID" },
                { "Files", "nFileUID" },
                { "Users", "nUserUID" }
            };

            // Any exception not caught by the inner handlers ends the run through exit(message),
            // for example a failed open, a failed read or a failed CSV write. That sets
            // isExitCalled, so the completion handler does nothing.
            try {
                using (SqlConnection conn = new SqlConnection(dbConnectionString)) {
                    conn.Open();

                    // Update the hashing in the following tables
                    foreach (var tableName in tableInfo.Keys) {
                        // Only process the User logins when running MET/CONNECT...
                        // The other tables will be updated when the server tries to log data
                        if (isMETTEAMMode == false && tableName.Equals("Users") == false) {
                            // In the non-MT mode only the Users table is rehashed here.
                            continue;
                        }

                        errorLog.WriteErrorLog($"Processing table: {tableName}");
                        var currentRecord = 0;
                        var uidColumn = tableInfo[tableName];
                        var hashColumn = tableName.Equals("Users") ? "cPassword" : "cMd5";
                        var recordsToUpdate = 0;

                        // The count only sets the progress bar's maximum; if it can't be parsed,
                        // the table is counted as an issue and skipped entirely.
                        using (SqlCommand cmdCount = new SqlCommand($"SELECT COUNT(*) FROM {tableName} WHERE [{hashColumn}] IS NOT NULL", conn)) {
                            var countResult = cmdCount.ExecuteScalar();
                            if(int.TryParse($"{countResult}", out recordsToUpdate) == false) {
                                issueCount++;
                                errorLog.WriteErrorLog($"ISSUE: Unable to determine record count for {tableName}. ({countResult})");
                                continue;
                            }

                            errorLog.WriteErrorLog($"Table {tableName} contains {recordsToUpdate} records with non-NULL hash values.");

                            // UPDATE statements are queued instead of run at once. The reader
                            // below keeps the shared connection busy, and a SqlConnection without
                            // MARS can't run another command while a reader is open.
                            var sqlCommands = new List<string>();
                            var expectedHashSize = 0;
                            errorLog.WriteErrorLog($"Querying {tableName} non-NULL {hashColumn} records...");
                            var queryTable = string.Empty;
                            if (tableName == "Users") {
                                // Only rows whose stored hash has exactly this length, 40 for
                                // Users and 32 for the file tables, are treated as old format and
                                // considered for rehashing.
                                expectedHashSize = 40;
                                if (updateUserPasswords) {
                                    // The warning and header rows go into passwordLog only when
                                    // temporary passwords are requested, and they are added even
                                    // if no user rows end up changed.
                                    passwordLog.Add("THIS FILE CONTAINS SENSITIVE INFORMATION!");
                                    passwordLog.Add("UserName,Password,Email1,Email2");
                                }

                                queryTable = $"SELECT [{uidColumn}], [{hashColumn}], [cUserName], [lActive], [lDeleted], [cEmail1], [cEmail2] FROM {tableName} WHERE [{hashColumn}] IS NOT NULL";
                            } else {
                                expectedHashSize = 32;

                                queryTable = $"SELECT [{uidColumn}], [{hashColumn}], [iFile], [lActive], [lDeleted] FROM {tableName} WHERE [{hashColumn}] IS NOT NULL";
                            }
                            using (SqlCommand cmdCalibrationItems = new SqlCommand(queryTable, conn)) {
                                using (SqlDataReader reader = cmdCalibrationItems.ExecuteReader()) {
                                    while (reader.Read()) {
                                        // Ordinals follow the SELECT above: 0 is the UID, 1 the
                                        // hash, 2 the user name or the file data, 3 and 4 the
                                        // flags, and 5 and 6 the Users e-mails. A flag value of -1
                                        // means true, as in the Version query.
                                        Guid recordUid = reader.GetGuid(0);
                                        string oldHash = reader.GetString(1);
                                        var isActive = reader.GetInt32(3) == -1;
                                        var isDeleted = reader.GetInt32(4) == -1;
                                        var cActive = $"ACTIVE: {isActive}";
                                        var cDeleted = $"DELETED: {isDeleted}";

                                        // Progress is reported before each row, so the value shown
                                        // is the number of rows already checked.
                                        progressBarUpdater($"Checking {tableName}.{uidColumn}='{recordUid}'", recordsToUpdate, 1, currentRecord);

                                        //Check for a non-FIPS hash
                                        if (oldHash.Length == expectedHashSize) {
                                            errorLog.WriteErrorLog($"Checking current {hashColumn} field value for {tableName}.{uidColumn}='{recordUid}'...");

                                            if (tableName == "Users") {
                                                var userName = reader.GetString(2);
                                                var Email1Sql = reader.GetSqlString(5);
                                                // Formatting a null SqlString gives "Null", so a
                                                // NULL e-mail is written as an empty CSV field.
                                                var Email1 = string.Format("{0}", Email1Sql).Equals("Null") ? string.Empty : string.Format("{0}", Email1Sql);
                                                var Email2Sql = reader.GetSqlString(6);
                                                var Email2 = string.Format("{0}", Email2Sql).Equals("Null") ? string.Empty : string.Format("{0}", Email2Sql);
                                                //Update default admin password & user's password if flagged
                                                var isAdmin = recordUid == Guid.Parse("915F9722-3175-4E4D-A571-4A478E8E5172");
                                                // The record with the fixed UID above is always
                                                // reset, whatever its flags or the
                                                // temporary-password option. Other users are reset
                                                // only when that option is set and they are active
                                                // and not deleted; otherwise their old hash stays.
                                                if (isAdmin || (updateUserPasswords && isActive && !isDeleted)) {
                                                    errorLog.WriteErrorLog($"Computing new FIPS-compliant hash value for {tableName}.{uidColumn}='{recordUid}'...");
                                                    // The fixed-UID record gets a fixed literal
                                                    // password; every other user gets a new 12-character
                                                    // random one.
                                                    var newPassword = isAdmin ? "admin" : GenerateRandomPassword(12);
                                                    // The record UID is passed with the password, so the
                                                    // same password gives different hashes for different
                                                    // users.
                                                    var newHash = Encryption.FIPS.Encryption.HashPassword(newPassword, recordUid);
                                                    // Hashes longer than 256 characters are logged as
                                                    // issues and not written, so those rows keep their
                                                    // old value.
                                                    if (newHash.Length <= 256) {
                                                        errorLog.WriteErrorLog($"Flagging {tableName}.{uidColumn}='{recordUid}' for update...");
                                                        sqlCommands.Add($"UPDATE [{tableName}] SET [{hashColumn}] = '{newHash}'{updateRecordSql} WHERE [{uidColumn}] = '{recordUid}'");

                                                        if (isAdmin) {
                                                            // A second statement reactivates and undeletes the
                                                            // fixed-UID record, so it can be used after its
                                                            // reset.
                                                            sqlCommands.Add($"UPDATE [{tableName}] SET [lActive] = -1, [lDeleted] = 0 WHERE [{uidColumn}] = '{recordUid}'");
                                                        }

                                                        if (updateUserPasswords) {
                                                            // Rows follow the header order
                                                            // UserName,Password,Email1,Email2 and are added only
                                                            // for users whose update was queued.
                                                            passwordLog.Add($"{userName},{newPassword},{Email1},{Email2}");
                                                        }
                                                    } else {
                                                        issueCount++;
                                                        errorLog.WriteErrorLog($"ISSUE: The new hash exceeds the maximum length for {tableName}.{uidColumn}='{recordUid}' (new hash: {newHash}) {cActive} {cDeleted}");
                                                    }
                                                }
                                            } else {
                                                // With a null buffer GetBytes returns the total
                                                // length of the file column. The second call then
                                                // reads that many bytes from offset 0; a 1000-byte
                                                // file must read back 1000, or the row is skipped.
                                                var dataLength = reader.GetBytes(2, 0, null, 0, 0);
                                                var configFileBytes = new byte[dataLength];
                                                var actualLength = reader.GetBytes(2, 0, configFileBytes, 0, (int)dataLength);
                                                if (dataLength != actualLength) {
                                                    issueCount++;
                                                    errorLog.WriteErrorLog($"ISSUE: Unable to read the data from {tableName}.{uidColumn}='{recordUid}' (expected: {dataLength} read: {actualLength}) {cActive} {cDeleted}");
                                                } else {
                                                    // The old hash is recomputed from the file bytes and
                                                    // compared with the stored string; the comparison is
                                                    // ordinal, so the computed value has to match the
                                                    // stored text exactly.
                                                    var oldMd5 = Encryption.Encryption.ComputeMD5(configFileBytes);

                                                    // Only check the SQL MD5 value vs computed value...
                                                    if (oldMd5 != oldHash) {
                                                        // A mismatch counts as an issue even when
                                                        // force-new-hash is set, so a forced run still ends
                                                        // with a warning.
                                                        issueCount++;

                                                        var consoleMessage = $"ISSUE: The database MD5 value and the calculated MD5 value do not match!";
                                                        if (forceNewHash) {
                                                            consoleMessage += $" User chose to calculate new FIPS compliant hash anyway";
                                                        } else {
                                                            consoleMessage += $" New hash will not be calculated";
                                                        }

                                                        consoleMessage = $"{consoleMessage} for {tableName}.{uidColumn}='{recordUid}' (database: {oldHash} calculated: {oldMd5}) {cActive} {cDeleted}";
                                                        errorLog.WriteErrorLog(consoleMessage);
                                                    }

                                                    // A new hash is written when the stored MD5 matches
                                                    // the data, or on any mismatch when the user forced
                                                    // it; otherwise the old value stays.
                                                    if (oldMd5 == oldHash || forceNewHash) {
                                                        errorLog.WriteErrorLog($"Computing new FIPS-compliant hash value for {tableName}.{uidColumn}='{recordUid}'...");
                                                        // The new hash is computed over the same bytes that
                                                        // were just checked.
                                                        var newMd5 = Encryption.FIPS.Encryption.ComputeHash(configFileBytes);
                                                        if (newMd5.Length <= 256) {
                                                            errorLog.WriteErrorLog($"Flagging {tableName}.{uidColumn}='{recordUid}' for update...");
                                                            // Writes cMd5 directly; the non-Users path always
                                                            // uses that column, as set by hashColumn.
                                                            sqlCommands.Add($"UPDATE {tableName} SET [cMd5] = '{newMd5}'{updateRecordSql} WHERE [{uidColumn}] = '{recordUid}'");
                                                        } else {
                                                            issueCount++;
                                                            errorLog.WriteErrorLog($"ISSUE: The new hash exceeds the maximum length for {tableName}.{uidColumn}='{recordUid}' (new hash: {newMd5}) {cActive} {cDeleted}");
                                                        }
                                                    }
                                                }
                                            }
                                        } else {
                                            errorLog.WriteErrorLog($"FIPS compliant hash has already been generated for {tableName}.{uidColumn}='{recordUid}'...");
                                        }

                                        // Counts every row read, whether updated or not, so the
                                        // progress value reaches the row count.
                                        currentRecord++;
                                    }
                                }

                                // Runs after the reader is disposed, so the connection is free for
                                // the queued updates below.
                                progressBarUpdater("Checking complete...", recordsToUpdate, 1, currentRecord);

                                // Write out the CSV file
                                if (passwordLog.Any()) {
                                    // The CSV goes under LogFiles in the current directory and is
                                    // named by local date; it is opened in append mode, so a
                                    // second run on the same day adds to the same file.
                                    var csvFile = Path.Combine(Environment.CurrentDirectory, "LogFiles", $"temporary_passwords_{DateTime.Now.ToString("yyyyMMdd")}.csv");
                                    errorLog.WriteErrorLog($"Writing temporary user passwords to {csvFile}...");
                                    using(StreamWriter csv = new StreamWriter(csvFile, true)) {
                                        foreach (var row in passwordLog) {
                                            csv.WriteLine(row);
                                        }
                                    }
                                }

                                // Write out the SQL updates...
                                if (sqlCommands.Any()) {
                                    errorLog.WriteErrorLog($"Updating {sqlCommands.Count} records in {tableName}...");
                                    // Progress restarts at zero with the number of queued
                                    // statements as the new maximum.
                                    currentRecord = 0;
                                    foreach (var sql in sqlCommands) {
                                        progressBarUpdater($"Updating {currentRecord + 1} of {sqlCommands.Count}...", sqlCommands.Count, 1, currentRecord);
                                        errorLog.WriteErrorLog($"Executing: {sql}");

                                        // Each statement runs on its own with no transaction: a
                                        // failure is counted and logged, the rest still run, and
                                        // updates already done stay in place.
                                        try {
                                            using (SqlCommand cmdUpdateRecord = new SqlCommand(sql, conn)) {
                                                cmdUpdateRecord.ExecuteNonQuery();
                                            }
                                        } catch (Exception sqlException) {
                                            issueCount++;
                                            errorLog.WriteErrorLog($"EXCEPTION: {sqlException.Message}");
                                        } finally {
                                            // Counted in finally so progress advances for failed
                                            // statements as well.
                                            currentRecord++;
                                        }
                                    }

                                    progressBarUpdater($"Updating complete...", sqlCommands.Count, 1, currentRecord);
                                } else {
                                    errorLog.WriteErrorLog($"All records in {tableName} are up to date!");
                                }
                            }
                        }
                    }

                    // Clear log note for server.
                    var lastLogUpdate = $"UPDATE [Servers] SET [mNotes] = NULL WHERE [lActive] = -1";
                    // Clears mNotes on every active Servers row; a failure is counted as an issue
                    // but does not stop the run.
                    errorLog.WriteErrorLog($"Executing: {lastLogUpdate}");
                    try {
                        using (SqlCommand cmdClearLog = new SqlCommand(lastLogUpdate, conn)) {
                            cmdClearLog.ExecuteNonQuery();
                        }
                    } catch (Exception sqlException) {
                        issueCount++;
                        errorLog.WriteErrorLog($"EXCEPTION: {sqlException.Message}");
                    }

                    // Delete all of the MET/CONNECT licenses...
                    if(isMETTEAMMode == false) {
                        // Non-MT mode only: removes every row from Licenses, and a failure is
                        // again only counted.
                        string deleteLicenses = "DELETE FROM [Licenses]";
                        errorLog.WriteErrorLog($"Executing: {deleteLicenses}");
                        try {
                            using (SqlCommand cmdDeleteLicenses = new SqlCommand(deleteLicenses, conn)) {
                                cmdDeleteLicenses.ExecuteNonQuery();
                            }
                        } catch (Exception sqlException) {
                            issueCount++;
                            errorLog.WriteErrorLog($"EXCEPTION: {sqlException.Message}");
                        }
                    }
                }
            } catch (Exception ex) {
                // Ends the application with the message; no completion dialog follows because exit
                // sets isExitCalled.
                exit(ex.Message);
            }
        }

        /// <summary>
        /// Builds a random password by rejection sampling with a cryptographic RNG. The character
        /// set has 85 characters and 256 / 85 is 3, so bytes 0 to 254 are kept and 255 is drawn
        /// again. Each kept byte modulo 85 then picks a character, each reached by exactly 3 byte
        /// values, so every character is equally likely.
        /// </summary>
        private string GenerateRandomPassword(int length) {
            var password = new StringBuilder();
            const string validChars = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789!@#$%^&*()-_=+[]{}|<>?~";

            using (var rng = RandomNumberGenerator.Create()) {
                var data = new byte[1];
                for (var i = 0; i < length; i++) {
                    do {
                        rng.GetBytes(data);
                    } while (data[0] >= validChars.Length * (256 / validChars.Length));

                    // The modulo is applied only to kept bytes, which is why the rejection loop
                    // above must come first.
                    password.Append(validChars[data[0] % validChars.Length]);
                }
            }
            return password.ToString();
        }

        /// <summary>
        /// Called when the background worker has completed, updates the status and reports the result
        /// </summary>
        void backgroundWorkerStepOne_WorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            // Check if exit was clicked so we don't finish stopping the process.
            if (isExitCalled) {
                // After an error exit the app is already closing, so no completion state or dialog
                // is shown.
                return;
            }

            // Step 4 turns the start button into Close and lets OnClosing close the window without
            // asking.
            currentStep = 4;

            Dispatcher.BeginInvoke(new Action(() => {
                // Green only when no issue was counted; any issue leaves the indicator yellow.
                stepOneIndicator.Fill = issueCount == 0 ? Brushes.Green : Brushes.Yellow;
            }));

            errorLog.WriteErrorLog("Clearing connection pool");
            SqlConnection.ClearAllPools();

            // Logged whether or not issues were counted; the dialog below tells the user which
            // case it was.
            errorLog.WriteErrorLog("Database update successfully completed!");

            Dispatcher.BeginInvoke(new Action(() => {
                startButton.Content = "_Close";
                startButton.Style = Resources["SelmetraMainButtonStyle1"] as Style;

                // The issue count decides between a warning and an information dialog; both tell
                // the run is complete.
                if (issueCount > 0) {
                    var caption ="Database Update Completed - With Issues";
                    var warningMessage = $"WARNING: The process is complete, but there were {issueCount} issues reported. Refer to the log file for specific details and to determine if this process needs to be performed again.";
                    progressBarMessage.Content = caption;
                    errorLog.WriteErrorLog(warningMessage);
                    MessageBox.Show(warningMessage, caption, MessageBoxButton.OK, MessageBoxImage.Warning);
                } else {
                    var caption = "Database Update Completed Successfully";
                    progressBarMessage.Content = caption;
                    MessageBox.Show("The database update was successful.", caption, MessageBoxButton.OK, MessageBoxImage.Information);
                }
            }));
        }

        /// <summary>
        /// Handle the closing event to disallow an early exit
        /// </summary>
        void OnClosing(object sender, System.ComponentModel.CancelEventArgs e) {
            // Closing is allowed at step 0 or 4, after exit has been called, or when the user
            // confirms the abort dialog; otherwise the close is cancelled.
            if (currentStep != 0 && currentStep != 4 && !isExitCalled && !showAbortDialog()) {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Called when the start button is clicked, checks the database version if the application is on
        /// stage zero, it will then start the progress indicator
        /// </summary>
        void startButton_Click(object sender, RoutedEventArgs e) {
            // Start the process if this is stage zero
            switch (currentStep) {
                // Step 0: the version is checked again, so a database that changed since selection
                // can't start; a failed check leaves everything enabled.
                case 0:
                    var connectionString = getSourceConnectionString();
                    if (!checkDBVersion(getSourceConnectionString(), sourceDbVersion)) {
                        return;
                    }

                    // Locks server, database and login choices so the connection string can't
                    // change during the run.
                    BrowseSqlServer.IsEnabled = false;
                    SelectedSqlServer.IsEnabled = false;
                    SelectedSourceDatabase.IsEnabled = false;
                    RefreshSrc.IsEnabled = false;
                    IntegratedLogin.IsEnabled = false;
                    SqlLogin.IsEnabled = false;

                    // DoWork reads this field, so it must be set before startConversion starts the
                    // worker.
                    this.dbConnectionString = connectionString;
                    startConversion();
                    break;

                // Step 4 means the run has finished, so the button just exits.
                case 4:
                    exit();
                    break;
                default:
                    // While running (step 1), aborting needs confirmation; the worker is not
                    // cancelled, and exit sets isExitCalled so its completion handler does
                    // nothing.
                    if (showAbortDialog()) {
                        exit();
                    }
                    break;
            }
        }

        /// <summary>
        /// Shows a dialog asking the user to confirm an abort
        /// </summary>
        /// <returns>true if the process should be aborted</returns>
        bool showAbortDialog() {
            // The message quotes the configured version so the user knows which version depends on
            // completing this step.
            var caption = $"Abort Confirmation";
            return MessageBox.Show($"Not all encryption values have been updated. This process must be completed before MET/TEAM version {sourceDbVersion} can be used. Are you sure you want to abort?", caption, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes;
        }

        /// <summary>
        /// Updates the progress bar, invokes on the UI thread
        /// </summary>
        /// <param name="message">Message to show</param>
        /// <param name="max">MAximum value of the progress bar</param>
        /// <param name="smallChange">Small change value</param>
        /// <param name="value">Current value</param>
        void progressBarUpdater(string message, double max, double smallChange, double value) {
            // Every progress message is also logged, including the per-row ones, so the log holds
            // one line for each row checked.
            errorLog.WriteErrorLog($"Progress: {message}");
            // BeginInvoke returns at once, so the worker doesn't wait for the UI to redraw.
            Dispatcher.BeginInvoke(new Action(() => {
                progressBarMessage.Content = message;
                progressBar.Maximum = max;
                progressBar.SmallChange = smallChange;
                progressBar.Value = value;
                // The label shows value over maximum, for example "3/10" after three of ten rows.
                progressBarLabel.Content = value.ToString() + "/" + max.ToString();
                EventProcessing.WpfDoEvents();
            }));
        }

        private void updateStartButtonStatus() {
            // Each call runs the version query; starting also needs the system FIPS policy to be
            // off.
            startButton.IsEnabled = checkDBVersion(getSourceConnectionString(), sourceDbVersion) && !IsFIPSEnabled();
        }

        /// <summary>
        /// Checks whether the FIPS config option has been enabled
        /// </summary>
        private bool IsFIPSEnabled() {
            // True when the system FIPS policy is on; Loaded and updateStartButtonStatus use it to
            // warn and to block starting.
            return CryptoConfig.AllowOnlyFipsAlgorithms;
        }

        private string getSourceConnectionString() {
            var database = SelectedSourceDatabase.Text;
            // Null is returned when no list has loaded or the text is not one of the listed
            // databases; callers pass it to checkDBVersion, which then returns false.
            if (availableDatabases == null) {
                return null;
            }

            if (!availableDatabases.Contains(database)) {
                return null;
            }

            if (database == null) {
                return null;
            }

            return getConnectionStringFromUI(database);
        }

        private string getConnectionStringFromUI(string sqlDatabase) {
            // Reads the text box as typed, not the trimmed server field.
            var server = SelectedSqlServer.Text;

            // Empty strings stand in for null values so the builder gets no nulls; ConnectTimeout
            // limits only how long opening a connection may take, in seconds.
            var builder = new SqlConnectionStringBuilder {
                DataSource = server ?? string.Empty,
                InitialCatalog = sqlDatabase ?? string.Empty,
                ConnectTimeout = 3600,
                IntegratedSecurity = isIntegratedLogin
            };
            // User and password are added only for SQL logins, matching IntegratedSecurity being
            // false.
            if (!isIntegratedLogin) {
                builder.UserID = username ?? string.Empty;
                builder.Password = password ?? string.Empty;
            }

            return builder.ConnectionString;
        }

        /// <summary>
        /// Starts the progress indicator and background worker if stage zero is passed
        /// </summary>
        void startConversion() {
            // From now on the same button aborts, which startButton_Click handles in its default
            // branch.
            startButton.Content = "_Abort";
            startButton.Style = Resources["SelmetraTerminateControlButtonStyle"] as Style;

            statusIndicators.Visibility = Visibility.Visible;
            stepOneIndicator.Stroke = Brushes.Black;
            stepOneIndicator.Fill = Brushes.Yellow;
            stepOneLabel.IsEnabled = true;

            // The work runs in backgroundWorkerStepOne_DoWork on a worker thread and ends in
            // backgroundWorkerStepOne_WorkerCompleted.
            backgroundWorkerStepOne.RunWorkerAsync();
        }

        /// <summary>
        /// Called from the worker thread on an unhandled failure; the flag is set first so the
        /// completion handler and OnClosing let the shutdown go through.
        /// </summary>
        void exit(string errorMessage) {
            isExitCalled = true;
            errorLog.WriteErrorLog("Exit on error : " + errorMessage);

            // Do the rest of the work on the UI thread in an Invoke call
            var caption = "Error";
            var button = MessageBoxButton.OK;
            var icon = MessageBoxImage.Error;

            // The error dialog runs on the UI thread and is modal, so shutdown is requested only
            // after the user dismisses it.
            Dispatcher.BeginInvoke(new Action(() => {
                MessageBox.Show(this, errorMessage, caption, button, icon);
                exit();
            }));
        }

        /// <summary>
        /// Exits the application and cleans up SQL connection pools, invokes on
        /// the UI thread
        /// </summary>
        void exit() {
            // Set before shutting down so OnClosing won't show the abort dialog or cancel the
            // close.
            isExitCalled = true;

            // Must clear the connection pool to ensure database file isn't locked
            SqlConnection.ClearAllPools();
            // Shutdown is queued on the dispatcher, so this method can be called from the UI
            // thread or, through exit(string), after an error on the worker.
            Dispatcher.BeginInvoke(new Action(() => {
                Application.Current.Shutdown();
            }));
        }
    }
}
