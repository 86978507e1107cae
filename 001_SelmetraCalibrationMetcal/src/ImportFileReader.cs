/*
 * Imports user accounts from a comma-separated text file into the application's user store, while
 * a cancellable wait dialog shows progress. ImportUsers opens the dialog and calls LoadUserFile,
 * which parses and validates each line into a pending list. Only if that read finishes without
 * cancellation does ProcessUsers match each user's group names to security group IDs, create the
 * account and add it to those groups. Problems at any stage are added to a shared error list
 * instead of stopping the run. After the dialog closes, the errors are logged as one block, and
 * the call succeeds only when that list is empty.
 */
using System;
using System.Linq;
using System.IO;
using System.Collections.Generic;
using Selmetra.Calibration.Encryption.FIPS;
using Selmetra.Calibration.Logger;
using Selmetra.Calibration.Metcal.Dialogs;
using Selmetra.Calibration.Metcal.Helpers;
using Selmetra.Calibration.Metcal.Interfaces;
using Metcal.i18n;

namespace Selmetra.Calibration.Metcal
{
	public class EventUpdatePointsApplyButtonState
	{
	}

	public class ImportFileReader
	{
		/// <summary>
		/// One parsed line; its ToString is what every error message about a user prints.
		/// </summary>
		private class ImportUser
		{
			public string FirstName { get; set; }
			public string LastName { get; set; }
			public string UserName { get; set; }
			public List<string> Groups { get; set; } = new List<string>();

			public override string ToString()
			{
				return "FirstName: " + FirstName + ", LastName: " + LastName + ", UserName: " + UserName + ", Groups: " +
							 string.Join(", ", Groups);
			}
		}

		private IRunTimeApp _app;
		private System.Windows.Window _parentWin;
		/// <summary>
		/// These lists are filled during an import and ImportUsers does not clear them, so a second
		/// call on the same instance starts with the first call's entries.
		/// </summary>
		private List<ImportUser> _usersToImport = new List<ImportUser>();
		private List<string> _errors = new List<string>();
		private List<SecurityGroupItem> _allSecurityGroups;

		private const int MAX_FIELD_LENGTH = 50;

		public ImportFileReader(IRunTimeApp app, System.Windows.Window parentWin)
		{
			_parentWin = parentWin;
			_app = app;
		}

		/// <summary>
		/// numUsersAdded counts created accounts, including those whose group joins later failed.
		/// The result is false whenever any error was recorded, including skipped lines, so false
		/// can come with a non-zero count.
		/// </summary>
		public bool ImportUsers(string filePath, out int numUsersAdded)
		{
			numUsersAdded = 0;

			SetupWaitDialog();

			if (string.IsNullOrWhiteSpace(filePath))
			{
				_errors.Add(L.Instance.__("INVALID_FILE_NAME") + " : " + filePath);
			}
			else
			{
				try
				{
					if (LoadUserFile(filePath.Trim()))
					{
						numUsersAdded = ProcessUsers();
					}
				}
				catch (System.IO.FileNotFoundException fe)
				{
					_errors.Add(L.Instance.__("ERROR_FILE_NOT_FOUND") + ": " + fe.FileName);
				}
				catch (Exception e)
				{
					_errors.Add(L.Instance.__("E_READ") + ": " + e.Message);
				}
			}

			CloseWaitDialog();

			OutputErrorInfo();

			return (!_errors.Any());
		}
		public bool WasCancelled { get; private set; }

		private void SetupWaitDialog()
		{
			MCPleaseWait.ShowWindow(_parentWin, 0, string.Empty, true, false, true, L.Instance.__("Cancel"));
		}

		private void OutputErrorInfo()
		{
			if (_errors.Any())
			{
				MCLogger.Log("Import Users issues [START] ********", LogVerbosity.High);

				foreach (string error in _errors)
				{
					MCLogger.Log(error, LogVerbosity.High);
				}

				MCLogger.Log("Import Users issues [END] ********", LogVerbosity.High);
			}
		}

		private bool LoadUserFile(string filePath)
		{
			IEnumerable<string> lines = File.ReadLines(filePath);

			// Count reads the file once to size the progress bar, and the loop reads it again.
			// With 4 lines, the third line reports 75 percent.
			int totalLines = lines.Count();
			int count = 0;

			MCLogger.Log("Reading File " + filePath, LogVerbosity.Medium);

			MCPleaseWait.UpdateMessage(L.Instance.__("READING_FILE") + "...");
			foreach (string line in lines)
			{
				// A ReturnValue above zero means Cancel was pressed; returning false makes
				// ImportUsers skip ProcessUsers, so nothing is written.
				if (MCPleaseWait.ReturnValue > 0)
				{
					WasCancelled = true;
					return false;
				}

				// Exactly four fields are required. For example, 'Ann, Lee, alee, Admin;Techs'
				// gives the groups Admin and Techs, while a comma inside a name makes five fields
				// and the line is skipped.
				string[] splits = line.Split(',');
				if (splits.Length == 4)
				{
					var newUser = new ImportUser()
					{
						FirstName = splits[0].Trim(),
						LastName = splits[1].Trim(),
						UserName = splits[2].Trim(),
						Groups = new List<string>(splits[3].Trim().Split(';'))
					};

					if (ValidateUser(newUser))
					{
						_usersToImport.Add(newUser);
					}
				}
				else
				{
					_errors.Add(string.Format("Skipping invalid line(#{0}: {1}", count, line));
				}

				count++;

				MCPleaseWait.UpdateProgress((((Double)count) / totalLines) * 100);
			}

			return true;
		}

		private int ProcessUsers()
		{
			int totalUsers = _usersToImport.Count();
			int count = 0;
			int usersAdded = 0;

			MCPleaseWait.UpdateMessage(L.Instance.__("PROCESSING_USERS") + "...");

			_allSecurityGroups = _app.GetAllSecurityGroups(true);
			if (!_allSecurityGroups.Any())
			{
				// With no security groups, the import stops at zero users and records no error.
				return 0;
			}
			foreach (ImportUser userToImport in _usersToImport)
			{
				if (MCPleaseWait.ReturnValue > 0)
				{
					WasCancelled = true;
					return usersAdded;
				}

				List<Guid> desiredGroups = GetUsersTargetSecurityGroups(userToImport.Groups);
				if (!desiredGroups.Any())
				{
					_errors.Add(string.Format("No valid security groups found for user {0}. User not added.",
																		userToImport));
				}
				else
				{
					// The ID is created here because AddUserToDB salts the password hash with it,
					// and the group joins below must use the same ID.
					var newUserID = Guid.NewGuid();
					if (AddUserToDB(userToImport, newUserID))
					{
						usersAdded++;

						// Joins run only after the account exists. A failed join is logged, but
						// the user stays added and counted.
						foreach (var groupID in desiredGroups)
						{
							if (!_app.AddUserToSecurityGroup(groupID, newUserID, true))
							{
								_errors.Add(string.Format("Error adding user ({0}) to group (ID: {1})", userToImport, groupID));
							}
						}
					}
				}

				count++;

				MCPleaseWait.UpdateProgress((((Double)count) / totalUsers) * 100);
			}

			return usersAdded;
		}

		private bool AddUserToDB(ImportUser user, Guid newUserID)
		{
			var added = false;

			// Every imported account gets the same decrypted initial password, hashed with the new
			// user's ID.
			var hash = Encryption.FIPS.Encryption.HashPassword(Encryption.FIPS.Encryption.Decrypt(
				"<ENCRYPTED_DEFAULT_PASSWORD>",
				"<ENCRYPTION_KEY>",
				"<ENCRYPTION_SALT>",
				"<ENCRYPTION_IV>"),
			newUserID);
			
			UserAccount userAccount = new UserAccount { ID = newUserID, PasswordHash = hash, FirstName = user.FirstName, LastName = user.LastName, UserName = user.UserName };

			if (userAccount.IsUserNameValid() && userAccount.IsUserValid())
			{
				if (_app.AddUpdateUserAccount(userAccount, true))
				{
					added = true;
				}
				else
				{
					_errors.Add(string.Format("Error adding user: {0}", user));
				}
			}
			else
			{
				_errors.Add(string.Format("Invalid user: {0}", user));
			}

			return added;
		}

		private List<Guid> GetUsersTargetSecurityGroups(List<string> groups)
		{
			var desiredGroups = new List<Guid>();

			foreach (var groupName in groups)
			{
				var id = GetSecurityGroupID(groupName);
				if (id != null)
				{
					desiredGroups.Add(id.Value);
				}
			}

			return desiredGroups;
		}

		private Guid? GetSecurityGroupID(string groupName)
		{
			if (string.IsNullOrWhiteSpace(groupName))
			{
				return null;
			}

			// Matching is ordinal and ignores case, so 'admin' finds 'Admin'. Blank names, such as
			// the empty entry in 'Admin;;Techs', and unknown names return null and are dropped.
			var groupItem = _allSecurityGroups.FirstOrDefault(g => g.GroupName.Equals(groupName, StringComparison.OrdinalIgnoreCase));

			return groupItem?.ID;
		}

		private bool ValidateUser(ImportUser user)
		{
			// Each name must be non-blank and at most 50 characters after trimming. A failing user
			// is recorded and left out rather than ending the read.
			var valid = user != null
									&& !string.IsNullOrWhiteSpace(user.FirstName) && user.FirstName.Length <= MAX_FIELD_LENGTH
									&& !string.IsNullOrWhiteSpace(user.LastName) && user.LastName.Length <= MAX_FIELD_LENGTH
									&& !string.IsNullOrWhiteSpace(user.UserName) && user.UserName.Length <= MAX_FIELD_LENGTH
									&& user.Groups.Any();

			if (!valid)
			{
				_errors.Add(string.Format("Invalid User: {0} (will not be imported)", user));
			}

			return valid;
		}

		private void CloseWaitDialog()
		{
			// Only a ReturnValue of exactly 1 sets WasCancelled here, while the loops treat any
			// positive value as a cancel.
			if (MCPleaseWait.ReturnValue == 1)
			{
				WasCancelled = true;
			}

			MCPleaseWait.CloseWindow();
		}
	}
}
