/*
 * Code-behind for the second inter-coder view. Once a session exists it creates the main view
 * model and hands it this view, which supplies user prompts through IInteractionProvider. Under an
 * attached debugger, for two specific account names, it restores the view model from a binary file
 * at startup and writes it back when the hosting item closes. Each prompt opens a modal OK/Cancel
 * dialog and returns null when cancelled. Ribbon handlers change the semantic-domain hatch pattern
 * and redraw, or set diagnostic display options that KrippendorffMatrix holds statically.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

using DevExpress.Xpf.Core.Native;

using Fluent;

using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.Views;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel.Calculations;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Content;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Controls.Custom;


using static System.Environment;
using static RENVETIX.ElsaTia.I18N.UiStrings;

using Page = System.Windows.Controls.Page;
using Document = RENVETIX.ElsaTia.Model.CoreModel.Document;
using HatchStyle = System.Drawing.Drawing2D.HatchStyle;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.Views;

/// <summary>
/// Interaction logic for MainView.xaml
/// </summary>
public partial class MainView : PrimaryContentControl, IRemembersLastWindowPosition, IInteractionProvider
{

	/// <summary>
	/// Stores a WindowOpenOption as an integer application setting; GetWindowOpenOption falls back
	/// to Docked when it is absent.
	/// </summary>
	public static readonly ApplicationSetting<int> OpenOptionSetting = new(new Model.Settings.IntegerSettingDefinition(new Guid(StringExtensions.NlsNeutral("{0B482F41-451C-491A-8B43-E5972949318D}"))));
	/// <summary>
	/// Per-user project setting for the last window position, exposed through
	/// IRemembersLastWindowPosition.Setting.
	/// </summary>
	private static readonly UserProjectSetting<Model.Settings.SimpleValueDictionary> LastWindowPosition = new(new Model.Settings.SimpleValueDictionarySettingDefinition(new Guid(StringExtensions.NlsNeutral("{7B6A04C4-5005-4DCD-82C7-C9CDA6DD1427}"))));

	static MainView()
	{
		// Makes WPF look up the style keyed by MainView rather than the base control's style.
		FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(MainView), new FrameworkPropertyMetadata(typeof(MainView)));
	}

	public MainView(ProjectUiSession session) : base(session)
	{
		// A local null blocks any inherited DataContext while the XAML is built; the real view
		// model is assigned in OnPrimaryClientInitialize.
		DataContext = null;
		InitializeComponent();
	}

	protected override void OnPrimaryClientInitialize(PrimaryItem? primaryItem)
	{
		base.OnPrimaryClientInitialize(primaryItem);

		if (Session != null)
		{
			// The view passes itself so the view model can call back for dialogs; without a
			// session no view model is set.
			DataContext = new ViewModel.Main(Session, this);
			if (Debugger.IsAttached)
			{
				// Debug-only state restore, limited to two account names compared
				// case-insensitively.
				if (UserName.Equals(StringExtensions.NlsNeutral("DU"), StringComparison.OrdinalIgnoreCase) ||
				    UserName.Equals(StringExtensions.NlsNeutral("dev.user"), StringComparison.OrdinalIgnoreCase))
				{
					var path = Path.Combine(FolderManager.Current.SpecialFolderATLASAppData(false), StringExtensions.NlsNeutral("LastICA.bin"));
					// The file is the one written by OnPrimaryItemClosing; holding Left Ctrl
					// during startup skips the restore.
					if (File.Exists(path) && !Keyboard.IsKeyDown(Key.LeftCtrl))
					{
						using (var stream = File.OpenRead(path))
						{
							((ViewModel.Main)DataContext).Load(stream);
						}
					}
				}
			}

		}

		if (primaryItem != null)
		{
			// Subscribing here is what triggers the debug save when the item closes.
			primaryItem.Closing += OnPrimaryItemClosing;
		}
	}

	private void OnPrimaryItemClosing(object? sender, FloatableItem.CloseEventArgs e)
	{
		if (Debugger.IsAttached)
		{
			if (UserName.Equals(StringExtensions.NlsNeutral("DU"), StringComparison.OrdinalIgnoreCase) ||
			    UserName.Equals(StringExtensions.NlsNeutral("dev.user"), StringComparison.OrdinalIgnoreCase))
			{
				if (DataContext is ViewModel.Main main)
				{
					// File.Create overwrites any earlier snapshot, so only the latest close is
					// kept.
					using (Stream stream = File.Create(Path.Combine(FolderManager.Current.SpecialFolderATLASAppData(false), StringExtensions.NlsNeutral("LastICA.bin"))))
					{
						main.Save(stream);
					}
				}
			}
		}
	}

	public WindowOpenOption GetWindowOpenOption()
	{
		if (Session.ApplicationSession.HasSetting(OpenOptionSetting))
		{
			return (WindowOpenOption)Session.ApplicationSession.GetSetting(OpenOptionSetting);
		}
		return WindowOpenOption.Docked;
	}
	ProjectSetting<Model.Settings.SimpleValueDictionary> IRemembersLastWindowPosition.Setting => LastWindowPosition;

	IBasicUiService IInteractionProvider.UiService => UiService;
	/// <summary>
	/// Shows the user picker and returns the selected users, or null when the dialog result is
	/// null.
	/// </summary>
	List<User>? IInteractionProvider.AskUsers(IEnumerable<User> availableUsers, FrameworkElement button)
	{
		// Places the dialog 16 units below the button's top-left corner in screen coordinates,
		// e.g. a button at (200, 40) yields (200, 56).
		var position = button.PointToScreen(new Point(0, 0));
		position.Offset(0, 16);

		var buttonsViewModel = new ButtonsViewModel(new ButtonsConfiguration
		{
			IsModal = true,
			ButtonsType = MessageButtons.OKCancel,
			OKButtonContent = Global__Add_Coders.UiString(),
			CancelButtonContent = Global__Cancel.UiString()
		});
		var addUserView = new AddUserDialog(UiService, availableUsers);

		var dialog = AtlasDialog.ModalDialog(addUserView, Global__Add_Coders.UiString(), buttonsViewModel);
		var result = UiService.ShowDialog(dialog, position);
		if (result == null)
		{
			return null;
		}
		return addUserView.SelectedUsers;
	}
	/// <summary>
	/// Same flow as AskUsers, with a dialog listing allDocuments; the selection is copied into a
	/// new list.
	/// </summary>
	List<Document>? IInteractionProvider.AskDocuments(IEnumerable<Document> filteredDocument, IEnumerable<Document> allDocuments, FrameworkElement button)
	{
		var position = button.PointToScreen(new Point(0, 0));
		position.Offset(0, 16);

		var buttonsViewModel = new ButtonsViewModel(new ButtonsConfiguration
		{
			IsModal = true,
			ButtonsType = MessageButtons.OKCancel,
			OKButtonContent = Global__Add_Documents.UiString(),
			CancelButtonContent = Global__Cancel.UiString()
		});
		var view = new AddDocumentDialog(UiService, allDocuments);

		var dialog = AtlasDialog.ModalDialog(view, Global__Add_Documents.UiString(), buttonsViewModel);
		var result = UiService.ShowDialog(dialog, position);
		if (result == null)
		{
			return null;
		}
		return view.SelectedDocuments.ToList();
	}

	/// <summary>
	/// Same flow again for codes; AddCodeDialog also receives the session alongside the full tag
	/// list.
	/// </summary>
	List<Tag>? IInteractionProvider.AskCodes(IEnumerable<Tag> filteredTags, IEnumerable<Tag> allTags, FrameworkElement button)
	{
		var position = button.PointToScreen(new Point(0, 0));
		position.Offset(0, 16);

		var session = Session;
		var buttonsViewModel = new ButtonsViewModel(new ButtonsConfiguration
		{
			IsModal = true,
			ButtonsType = MessageButtons.OKCancel,
			OKButtonContent = Global__Add_Codes.UiString(),
			CancelButtonContent = Global__Cancel.UiString()
		});
		var view = new AddCodeDialog(session, UiService, allTags);

		var dialog = AtlasDialog.ModalDialog(view, Global__Add_Codes.UiString(), buttonsViewModel);
		var result = UiService.ShowDialog(dialog, position);
		if (result == null)
		{
			return null;
		}
		return view.SelectedTags.ToList();
	}

	string? IInteractionProvider.RenameSemanticDomain(string oldName)
	{
		var content = new RenameSemanticDomainDialog();

		var buttonsViewModel = new ButtonsViewModel(new ButtonsConfiguration
		{
			IsModal = true,
			ButtonsType = MessageButtons.OKCancel,
			OKButtonContent = Global__Rename.UiString(),
			CancelButtonContent = Global__Cancel.UiString()
		});
		var dialog = AtlasDialog.ModalDialog(content, RenameSemanticDomainDialog__Rename_Semantic_Domain.UiString(), buttonsViewModel);
		var dialogResult = UiService.ShowDialog(dialog);
		// The new name is returned only for a true result; false or null both yield null.
		return dialogResult.GetValueOrDefault() ? content.SemanticDomainName : null;
	}

	/// <summary>
	/// Depth-first walk of the visual tree that invalidates every UIElement. A child that is not a
	/// UIElement becomes null and ends that branch.
	/// </summary>
	private static void InvalidateRecursive(UIElement? self)
	{
		if (self is null)
		{
			return;
		}

		self.InvalidateVisual();
		var cnt = VisualTreeHelper.GetChildrenCount(self);
		for (var i = 0; i < cnt; i++)
		{
			InvalidateRecursive(VisualTreeHelper.GetChild(self, i) as UIElement);
		}
	}

	/// <summary>
	/// Both hatch menu items share SetHatchType and differ only in the inverted flag.
	/// </summary>
	private void SetSdHatch_Click(object sender, RoutedEventArgs e)
	{
		SetHatchType(sender, false);
	}
	private void SetSdHatchInv_Click(object sender, RoutedEventArgs e)
	{
		SetHatchType(sender, true);
	}

	/// <summary>
	/// The menu item's Tag must hold a HatchStyle member name; a missing or unknown name makes
	/// Enum.Parse throw.
	/// </summary>
	private void SetHatchType(object sender, bool inverted)
	{
		var menuItem = (Fluent.MenuItem)sender;
		var tag = menuItem.Tag as string;
		var hatch = (HatchStyle)Enum.Parse(typeof(HatchStyle), tag);

		// Inverted choices are stored 53 above the style value and plain ones as the value itself,
		// so a style value of 5 becomes 58 or 5.
		if (inverted)
			ViewModel.SemanticDomainDefinition.Hcb = (int)hatch + 52 + 1;
		else
			ViewModel.SemanticDomainDefinition.Hcb = ((int)hatch);

		//now redraw all the sd
		foreach (var sdd in ((ViewModel.Main)DataContext).SemanticDomainDefinitions)
		{
			// Every definition rebuilds its brush from the new value; this assumes DataContext is
			// the Main view model.
			sdd.SetBrush();
		}

		// Forces the whole subtree to repaint so the new brushes appear without waiting for other
		// changes.
		InvalidateRecursive(this);
	}

	private void ShowMatrixValues_SelectionChanged(object sender, SelectionChangedEventArgs e)
	{
		if (sender is not System.Windows.Controls.ComboBox cb)
		{
			return;
		}

		// Only items of type ShowMatrixValuesAs are applied; the static setting covers every
		// KrippendorffMatrix.
		if (cb.SelectedItem is ShowMatrixValuesAs value)
		{
			KrippendorffMatrix.DiagnosticShowAs = value;
		}
	}

	private void ShowMatrixTotals_Click(object sender, RoutedEventArgs e)
	{
		var cb = sender as System.Windows.Controls.CheckBox;
		// A null sender or an unchecked or indeterminate box sets totals off.
		KrippendorffMatrix.DiagnosticShowTotals = (cb?.IsChecked).GetValueOrDefault();
	}
}
