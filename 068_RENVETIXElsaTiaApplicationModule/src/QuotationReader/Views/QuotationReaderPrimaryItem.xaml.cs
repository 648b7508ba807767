using System;
using System.Windows;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.ViewModels;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.QuickAccess;
using System.Windows.Input;
using System.Collections.Generic;
using System.ComponentModel;
using RENVETIX.ElsaTia.UI.Ribbons;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.Views;

/// <summary>
/// Interaction logic for QuotationReaderPrimaryItem.xaml
/// </summary>
public partial class QuotationReaderPrimaryItem : PrimaryContentUserControl, IRemembersLastWindowPosition, IQuotationReaderUserInterface, IItemWithHelp, IPublicCommandProvider
{
	static QuotationReaderPrimaryItem()
	{
		OpenOptionSetting = new ApplicationSetting<int>(new IntegerSettingDefinition(new Guid("{241D9C9D-8057-4848-AD60-B88E0472B8CB}".NlsNeutral())));
		LastWindowPosition = new UserProjectSetting<SimpleValueDictionary>(new SimpleValueDictionarySettingDefinition(new Guid("{E46FCD6A-19C1-4534-825A-38933A652DC8}".NlsNeutral())));
	}

	ProjectSetting<SimpleValueDictionary> IRemembersLastWindowPosition.Setting => LastWindowPosition;
	
	public QuotationReaderPrimaryItem()
	{
		InitializeComponent();
	}

	public QuotationReaderPrimaryItem(ProjectUiSession session) : base(session)
	{
		InitializeComponent();
	}

	/// <summary>
	/// Called when [ribbon created].
	/// </summary>
	/// <param name="ribbon">The ribbon.</param>
	protected override void OnRibbonCreated(Fluent.Ribbon ribbon)
	{
		base.OnRibbonCreated(ribbon);
		// Copying the reader's bindings onto the ribbon lets ribbon commands reach handlers on the
		// embedded reader, which sits outside the ribbon's routing path.
		ribbon.CommandBindings.AddRange(PART_Reader.CommandBindings);
		ribbon.CommandBindings.AddRange(base.CommandBindings);
	}

	/// <summary>
	/// Get command bindings which should be copied to the primary item that holds this control.
	/// </summary>
	public IEnumerable<CommandBinding> PublicCommandBindings
	{
		get
		{
			// Returns a copy, so callers cannot alter the reader's own binding collection.
			var result = new CommandBinding[PART_Reader.CommandBindings.Count];
			PART_Reader.CommandBindings.CopyTo(result, 0);
			return result;
		}
	}

	/// <summary>
	/// The quotation reader view model
	/// </summary>
	public QuotationReaderViewModel ViewModel
	{
		get => DataContext as QuotationReaderViewModel;
		private set
		{
			bool isChanged;

			// Compared before assignment, since after it DataContext always equals value and the
			// change would never be reported.
			isChanged = DataContext != value;

			DataContext = value;

			if (isChanged)
				this.OnPropertyChanged("ViewModel");
		}
	}

	/// <summary>
	/// Called after the primary item is associated with the content.
	/// </summary>
	/// <param name="primaryItem">The primary item.</param>
	protected override void OnPrimaryClientInitialize(PrimaryItem primaryItem)
	{
		base.OnPrimaryClientInitialize(primaryItem);
		// The UI service is only available once the primary item is attached, so it is pushed to
		// the view model here and again on load.
		ViewModel.UpdateUiService(this.UiService);
		PrimaryItem.Closed += PrimaryItem_Closed;

		ViewModel.PropertyChanged += ReaderViewModel_PropertyChanged;
	}

	/// <summary>
	/// Called after the <see cref="PrimaryItem"/> associated with the content by setting its <see cref="PrimaryUserControl.PrimaryItem"/> property changes.
	/// </summary>
	/// <param name="oldValue">The old value.</param>
	/// <param name="newValue">The new value.</param>
	protected override void PrimaryItemChanged(PrimaryItem oldValue, PrimaryItem newValue)
	{
		base.PrimaryItemChanged(oldValue, newValue);
	}

	private void PrimaryItem_Closed(object sender, FloatableItem.CloseEventArgs e)
	{
		// Unsubscribing before disposal keeps the closed item and view model from being reached by
		// late events; this runs once because the handler removes itself.
		PrimaryItem.Closed -= PrimaryItem_Closed;

		ViewModel.PropertyChanged -= ReaderViewModel_PropertyChanged;

		ViewModel.Dispose();
		ViewModel = null;

		((RENVETIX.ElsaTia.UI.Ribbons.IPrimaryRibbonClient)this).Ribbon.CommandBindings.RemoveRange(PART_Reader.CommandBindings);
		PART_Reader = null;
	}

	private void Self_Loaded(object sender, RoutedEventArgs e)
	{
		ViewModel?.UpdateUiService(this.UiService);
	}

	private void ReaderViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
	{
		// Caption may change off the UI thread, so the title update is marshalled to the
		// dispatcher when needed.
		if (sender is QuotationReaderViewModel vm && e.PropertyName == "Caption")
			if (Dispatcher.CheckAccess())
				PrimaryItem.Title = vm.Caption;
			else
				Dispatcher.InvokeAsync(() => PrimaryItem.Title = vm.Caption);
	}

	/// <summary>
	/// Installs the quick access.
	/// </summary>
	protected override void InstallQuickAccess()
	{
		base.InstallQuickAccess();
		base.StandardQuickAccessTemplates = new StandardQuickAccessTemplates(this.Session);
	}

	void IQuotationReaderUserInterface.EditComment(Entity entity)
	{
		CommentaryControl.EditComment(entity, this.Session, this.UiService, true);
	}

	void IQuotationReaderUserInterface.Close()
	{
		this.PrimaryItem.Close();
	}


	/// <summary>
	/// Gets the option which should be executed when we open the QR from the main window.
	/// </summary>
	public static readonly ApplicationSetting<int> OpenOptionSetting;

	private readonly static UserProjectSetting<SimpleValueDictionary> LastWindowPosition;

	/// <summary>
	/// Throws when ViewModel is null, which it is after the item closes.
	/// </summary>
	public bool InverseShowCoocOption => !ViewModel.ShowCoocOptions;

	


	string IItemWithHelp.GetHelpTopic()
	{
		return HelpIdHelper.QuotationReaderId;
	}
}
