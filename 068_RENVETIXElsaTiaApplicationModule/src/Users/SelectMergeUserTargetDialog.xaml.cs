/*
 * Dialog content for choosing the user that others are merged into. The control is its own
 * DataContext, so the XAML binds directly to Users and TargetUser. Selecting in UserList sets
 * TargetUser, and the change callback then enables the accept button only when a user is set. A
 * mouse-button event on the list selects and accepts in one step, and on first load keyboard focus
 * moves to the list.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Controls;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Users;

public partial class SelectMergeUserTargetDialog : DialogContentUserControlWithLists
{
	public static readonly DependencyProperty UsersProperty = DependencyProperty.Register(
		nameof(Users),
		typeof(IEnumerable<User>),
		typeof(SelectMergeUserTargetDialog),
		new PropertyMetadata(default(IEnumerable<User>)));

	public static readonly DependencyProperty TargetUserProperty = DependencyProperty.Register(
		nameof(TargetUser),
		typeof(User),
		typeof(SelectMergeUserTargetDialog),
		new PropertyMetadata(default(User), TargetUserChanged));

	public SelectMergeUserTargetDialog()
	{
		// Set before InitializeComponent so the bindings declared in XAML resolve against this
		// control from the start.
		DataContext = this;
		InitializeComponent();
	}

	public IEnumerable<User> Users
	{
		get => (IEnumerable<User>)GetValue(UsersProperty);
		set => SetValue(UsersProperty, value);
	}

	public User TargetUser
	{
		get => (User)GetValue(TargetUserProperty);
		set => SetValue(TargetUserProperty, value);
	}

	/// <summary>
	/// The static callback required by the dependency property forwards to the instance method
	/// below.
	/// </summary>
	static void TargetUserChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		=> ((SelectMergeUserTargetDialog)d)
			.TargetUserChanged((User)e.OldValue, (User)e.NewValue);

	void TargetUserChanged(User oldValue, User newValue)
		=> EnableDisableAcceptButton(TargetUser != null);

	void List_SelectAndClose(object sender, MouseButtonEventArgs e)
	{
		// `as` yields null when nothing is selected.
		TargetUser = UserList.SelectedItem as User;
		AcceptDialog();
	}

	void List_SelectionChanged(object sender, SelectionChangedEventArgs e)
	{
		TargetUser = UserList.SelectedItem as User;
	}

	void SelectMergeUserTargetDialog_Loaded(object sender, RoutedEventArgs e)
	{
		// Unsubscribing means focus is only forced on the first Loaded, not each time the control
		// is reloaded.
		Loaded -= SelectMergeUserTargetDialog_Loaded;

		UserList.Focus();
		Keyboard.Focus(UserList);
	}
}
