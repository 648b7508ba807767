/*
 * Hosts the dialog for picking quotations to insert. The view model builds the list of quotations,
 * and a scope list beside it narrows that list. When OK is pressed, the selected quotations are
 * copied into Quotations. The scope list's selection events are wired in the constructor and stay
 * wired until a button is pressed.
 */
using RENVETIX.ElsaTia.ApplicationModules.Common.WordCruncher;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Services;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Cydavio.Api.Schema.Client.Configuration;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.InsertQuotations;

public partial class InsertQuotationsControl : DialogContentUserControl, IUiServiceHost, IProjectUiSessionAwareItem, IRemembersLastWindowPositionInApplication
{
	public IReadOnlyCollection<Quotation> Quotations { get; private set; }
	public ScopeListControlViewModel ScopeViewModel { get; private set; }
	public InsertQuotationsControlViewModel InsertQuotationsControlViewModel { get; private set; }
	public IUiService UiService { get; private set; }

	/// <summary>
	/// Explicit implementation that forwards to the view model, so the session this dialog reports
	/// is always the one its view model was built with.
	/// </summary>
	ProjectUiSession IProjectUiSessionAwareItem.Session => InsertQuotationsControlViewModel.Session;
	
	public InsertQuotationsControl(ScopeClassification classification, ProjectUiSession session, IUiService service)
	{
		UiService = service;
		
		InsertQuotationsControlViewModel = new InsertQuotationsControlViewModel(classification, session, service);
		// Set before InitializeComponent so the XAML bindings resolve against the view model from
		// the start.
		DataContext = InsertQuotationsControlViewModel;

		InitializeComponent();

		// Must come after InitializeComponent because it takes the Scope element, which the XAML
		// creates. It starts with an empty entity list.
		ScopeViewModel = new ScopeListControlViewModel(classification, session, new List<Entity>(), ScopeListParentType.InsertQuotations, service, false, Scope, true);
		Scope.DataContext = ScopeViewModel;
		// From here on, each selection change in the scope list makes the view model reload its
		// quotations until ButtonPresssed removes the handler.
		InsertQuotationsControlViewModel.RegisterEvents(ScopeViewModel);
	}

	/// <summary>
	/// Quotations is only assigned on OK. The handler is removed for every result, so the scope
	/// list stops driving reloads once the dialog is answered.
	/// </summary>
	public override void ButtonPresssed(MessageResult result)
	{
		if (result == MessageResult.OK)
		{
			Quotations = InsertQuotationsControlViewModel.QuotationReaderVM.ListViewModel.SelectedQuotations;
		}
		InsertQuotationsControlViewModel.DeRegisterEvents(ScopeViewModel);
	}
		

	ApplicationSetting<SimpleValueDictionary> IRemembersLastWindowPositionInApplication.Setting => LastWindowPosition;
		
	/// <summary>
	/// Static, so all instances of this dialog share one remembered window position, stored under
	/// this fixed key.
	/// </summary>
	private static readonly ApplicationSetting<SimpleValueDictionary> LastWindowPosition = new(new SimpleValueDictionarySettingDefinition(new Guid("{8efc90ee-300f-42ee-9915-af7f975b1b43}".NlsNeutral())));
}
