using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Metcal.i18n;
using Selmetra.Calibration.Metcal.Interfaces;

namespace Selmetra.Calibration.Metcal.Dialogs
{
    /// <summary>
    /// Adds and deletes security groups through the runtime, and lists the users with a check box
    /// set where the user is a member of the selected group; checking or clearing a box adds the
    /// user to or removes the user from that group at once.
    /// </summary>
    public partial class ManageSecurityGroupsDialog : Window
    {
        private readonly IRunTimeApp _app;

        public ManageSecurityGroupsDialog(IRunTimeApp app)
        {
            _app = app;
            InitializeComponent();
            Title = L.Instance.__("Manage_Security_Groups");
            LoadGroups();
        }

        private SecurityGroupItem SelectedGroup => Groups.SelectedItem as SecurityGroupItem;

        private void LoadGroups()
        {
            Groups.ItemsSource = _app.GetAllSecurityGroups(false);
        }

        private void Groups_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Members.Children.Clear();
            if (SelectedGroup == null)
            {
                return;
            }

            Guid groupID = SelectedGroup.ID;
            var members = _app.GetAllMembersForSecurityGroup(groupID);
            foreach (var user in _app.GetAllUserAccounts(false, false))
            {
                var box = new CheckBox
                {
                    Content = user.UserName,
                    Margin = new Thickness(0, 2, 0, 2),
                    IsChecked = members.Any(m => m.ID == user.ID)
                };
                box.Checked += (s, args) => _app.AddUserToSecurityGroup(groupID, user.ID, false);
                box.Unchecked += (s, args) => _app.RemoveUserFromSecurityGroup(groupID, user.ID);
                Members.Children.Add(box);
            }
        }

        private void Add_Click(object sender, RoutedEventArgs e)
        {
            string name = GroupNameText.Text.Trim();
            if (name.Length == 0)
            {
                return;
            }

            if (_app.AddSecurityGroup(name, Guid.NewGuid()))
            {
                GroupNameText.Clear();
            }
            LoadGroups();
        }

        private void Delete_Click(object sender, RoutedEventArgs e)
        {
            if (SelectedGroup == null)
            {
                return;
            }

            _app.DeleteSecurityGroup(SelectedGroup.ID);
            LoadGroups();
        }
    }
}
