/*
 * A WPF dialog body that lets the user pick one user from a list as the merge target. The list's
 * selection is copied into TargetUser, and that property's change callback turns the accept button
 * on or off. A mouse handler on the list sets the target and accepts the dialog in one step. On
 * the first load, focus moves to the list.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Users
{
    public partial class SelectMergeUserTargetDialog : DialogContentUserControl
    {
        #region constructor

        public SelectMergeUserTargetDialog()
        {
            //Explicitly specifying the DataContext of the embedded UserControl has two reasons: it simplifies bindings and it avoids being
            //overridden through setting the DataContext of the main Window which happens to be this instance.
            DataContext = this;

            InitializeComponent();
        }

        #endregion

        #region properties

        public IEnumerable<User> Users
        {
            get { return (IEnumerable<User>)GetValue(UsersProperty); }
            set { SetValue(UsersProperty, value); }
        }

        public User TargetUser
        {
            get { return (User)GetValue(TargetUserProperty); }
            set { SetValue(TargetUserProperty, value); }
        }

        #endregion

        #region event handling

        /// <summary>
        /// Static callback registered in TargetUserProperty's metadata; it casts the sender and
        /// forwards to the instance overload.
        /// </summary>
        private static void TargetUserChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((SelectMergeUserTargetDialog)d).TargetUserChanged((User)e.OldValue, (User)e.NewValue);
        }

        private void TargetUserChanged(User oldValue, User newValue)
        {
            // Accept is enabled exactly while a target is set, so a selection that clears to null
            // disables it again.
            EnableDisableAcceptButton(TargetUser != null);
        }

        #endregion

        #region DependencyProperties
        public static readonly DependencyProperty UsersProperty = DependencyProperty.Register(
            "Users", typeof(IEnumerable<User>), typeof(SelectMergeUserTargetDialog), new PropertyMetadata(null));

        public static readonly DependencyProperty TargetUserProperty = DependencyProperty.Register(
            "TargetUser", typeof(User), typeof(SelectMergeUserTargetDialog), new PropertyMetadata(null, TargetUserChanged));

        #endregion

        #region event handling

        private void List_SelectAndClose(object sender, MouseButtonEventArgs e)
        {
            // The target is set before accepting so the accepted dialog holds the clicked item; a
            // selection that is not a User gives null.
            TargetUser = UserList.SelectedItem as User;
            AcceptDialog();
        }

        private void List_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            TargetUser = UserList.SelectedItem as User;
        }

        private void SelectMergeUserTargetDialog_Loaded(object sender, RoutedEventArgs e)
        {
            // Unsubscribing means focus is taken only on the first Loaded, not on every reload of
            // the control.
            Loaded -= SelectMergeUserTargetDialog_Loaded;

            UserList.Focus();
            // Focus() alone may set only logical focus; Keyboard.Focus also sends key input to the
            // list straight away.
            Keyboard.Focus(UserList);
        }

        #endregion
    }
}
