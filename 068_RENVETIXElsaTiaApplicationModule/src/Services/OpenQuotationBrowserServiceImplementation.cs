/*
 * Shows quotations for a selected entity in a browser panel inside the main window's auxiliary
 * content. InternalExecute derives a browser context from the entity type, then ShowQuotations
 * either refreshes a matching browser that is already open or creates a new one. OpenNewBrowser
 * decides whether the panel is docked or floating from the window-open option. A floating panel is
 * placed at the mouse cursor. Each newly created panel gets a Closed handler that detaches the
 * browser's events. If the entity's query context holds exactly one element, that element is also
 * passed to ShowQuotation after the list is shown.
 */
using System;
using System.Linq;
using RENVETIX.ElsaTia.ApplicationModules.I18N;
using RENVETIX.ElsaTia.ApplicationModules.Managers.Browsers;
using RENVETIX.ElsaTia.ApplicationModules.Managers.Internal;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.ApplicationModules.Common.Browsers;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Services
{
	/// <summary>
	/// The OpenQuotationBrowserServiceImplementation shows a quotations browser.
	/// </summary>
	public class OpenQuotationBrowserServiceImplementation : OpenQuotationBrowserService
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="OpenQuotationBrowserServiceImplementation"/> class.
		/// </summary>
		/// <param name="session">The session.</param>
		public OpenQuotationBrowserServiceImplementation( ProjectUiSession session )
			: base( session )
		{
		}

		/// <summary>
		///  Queries the merit of the service.
		/// </summary>
		/// <returns></returns>
		protected override ServiceMerit InternalQueryMerit( Parameters parameters )
		{
			// The command is reported as enabled for every parameter set; InternalExecute decides
			// whether anything actually happens.
			return new ServiceMerit( ServiceMerit.MeritEnum.CommandEnabled );
		}

		/// <summary>
		///  Executes the service.
		/// </summary>
		protected override void InternalExecute( Parameters parameters )
		{
			if ( !IsSessionVaild() ) {
				return;
			}

			if ( parameters.Entity == null ) {
				return;
			}

			// determine the quotations
			var qb_ctx = GetQueryContext( parameters );

			ShowQuotations( parameters, qb_ctx );

			// The entity must implement IQueryContext<Quotation>, otherwise this cast throws an
			// InvalidCastException.
			var queryables = ( (IQueryContext<Quotation>)parameters.Entity ).AllQueryElements;
			if ( queryables.Count() == 1 ) {
				ShowQuotation( queryables.FirstOrDefault() );
			}
		}

		private AuxiliaryItem OpenNewBrowser( Parameters parameters, QuotationBrowserContext context )
		{
			// create quotations browser
			var item = new QuotationsBrowser( Session, parameters.Entity, context );
			if ( item == null ) {
				return null;
			}
			var init_floating = false;
			// determine location
			var option = (WindowOpenOption?) null;
			// A named setting takes precedence over the explicit option; the stored int is cast
			// straight to WindowOpenOption.
			if ( parameters.WindowOpenOptionSetting != null )
			{
				option = (WindowOpenOption)Session.ApplicationSession.GetSetting<int>( parameters.WindowOpenOptionSetting );
			}
			else {
				option = parameters.WindowOpenOption ?? WindowOpenOption.Unknown;
			}

			bool floating;
			switch ( option )
			{
				// Uses the caller's floating flag and marks the new item so the auxiliary content
				// restores its last window position.
				case WindowOpenOption.RestoreLastOption:
					floating = parameters.Floating ?? false;
					init_floating = true;
					break;

				case WindowOpenOption.AlwaysDocked:
					floating = false;
					break;

				case WindowOpenOption.AlwaysFloating:
					floating = true;
					break;

				// Unknown and any other values follow the caller's Floating flag, which defaults
				// to docked when null.
				default:
					floating = parameters.Floating ?? false;
					break;
			}

			// Docked panels keep the caller's position, or Default if none was given; floating
			// panels have it replaced below.
			var floating_pos = parameters.FloatingPosition ?? FloatingPosition.Default;
			var skip_check = false;

			if ( floating ){
				// Size fallback chain: Width, then MinWidth if Width is NaN, then a fixed value
				// when the result is NaN or 0. For example, Width NaN with MinWidth 0 gives 350,
				// and Height NaN with MinHeight NaN gives 400.
				var w = item.Width;
				if(double.IsNaN(w)){
					w = item.MinWidth;
				}
				if ( double.IsNaN( w ) || (w == 0 )) {
					w = 350;
				}

				var h = item.Height;
				if ( double.IsNaN( h ) ) {
					h = item.MinHeight;
				}
				if ( double.IsNaN( h ) || (h == 0)) {
					h = 400;
				}

				// The position starts at the cursor and is clamped into the working area of the
				// screen under the cursor, using these sizes.
				floating_pos = FloatingWindowHelper.FindFloatingPositionAtCursor( Session, w, h );
			}

			item.Title = global::RENVETIX.ElsaTia.ApplicationModules.Common.I18N.UiStrings.OpenQuotationBrowserService__InternalExecute__item_Title.UiString();
			var item_params = new AddAuxiliaryItemParameters(
				CreateTitle( parameters, context, item ), item, parameters.Area, ContentLocation.Top, floating, floating_pos );
			item_params.SkipPositionCheck = skip_check;
			item_params.RestoreLastWindowPosition = init_floating; // do not use option due to it is handled above 
			var auxItem = Session.MainWindow.AuxiliaryContent.Add( item_params );
			// Brings the new panel into view.
			auxItem.EnsureVisible();
			return auxItem;
		}

		private void UpdateQuotationList( AuxiliaryItem item, QuotationBrowserContext context, Parameters parameters )
		{
			// Auxiliary items with other content are left untouched.
			var quotations_browser = item.Content as QuotationsBrowser;
			if ( quotations_browser == null ) {
				return;
			}

			// set source
			if ( parameters.Entity != null ) {
				quotations_browser.SetSource( parameters.Entity );
			}
			// The list is rebuilt after the new source is set, so it reflects the new entity.
			quotations_browser.SetQuotations();

			// The title is built after the refresh, so the quotation count it contains matches the
			// new list.
			var title = CreateTitle( parameters, context, quotations_browser );

			quotations_browser.Title = global::RENVETIX.ElsaTia.ApplicationModules.Common.I18N.UiStrings.OpenQuotationBrowserService__InternalExecute__item_Title;
			item.Title = title;
		}

		private void ShowQuotations( Parameters parameters, QuotationBrowserContext context ){
			var open_new = parameters.OpenNewBrowser ?? false;

			// check existing and use existing one first
			AuxiliaryItem newItem = null;
			if ( open_new ) {
				newItem = OpenNewBrowser( parameters, context );

				// Only newly created panels subscribe here; a reused panel already carries the
				// handler from when it was created.
				newItem.Closed += Item_Closed;
			} else {
				// use existing
				newItem = Session.MainWindow.AuxiliaryContent.Items.FirstOrDefault( ai => DeterminQuotationBrowser( ai, context ) );
				if ( newItem == null ) {
					newItem = OpenNewBrowser( parameters, context );

					newItem.Closed += Item_Closed;
				} else {
					UpdateQuotationList( newItem, context, parameters );
					newItem.EnsureVisible();
				}
			}
		}

		private void Item_Closed( object sender, FloatableItem.CloseEventArgs e )
		{
			var item = sender as AuxiliaryItem;
			if ( item == null ) {
				return;
			}

			// Detaches this handler and the browser's own event registrations when its panel
			// closes.
			item.Closed -= Item_Closed;
			( item.Content as QuotationsBrowser ).UnregisterEvents();
		}

		private QuotationBrowserContext GetQueryContext( Parameters parameters )
		{
			// Project, Tag and Memo are matched by EntityType, while TagGroup and MemoGroup are
			// matched by runtime type. Any other entity falls back to Project, so Term and
			// QueryContext are never produced here.
			if(parameters.Entity.EntityType == EntityType.Project )
			{
				return QuotationBrowserContext.Project;
			}
			if ( parameters.Entity.EntityType == EntityType.Tag ){
				return QuotationBrowserContext.Tag;
			}
			if ( parameters.Entity is TagGroup )
			{
				return QuotationBrowserContext.TagGroup;
			}
			if ( parameters.Entity.EntityType == EntityType.Memo ){
				return QuotationBrowserContext.Memo;
			}
			if ( parameters.Entity is MemoGroup ){
				return QuotationBrowserContext.MemoGroup;
			}
			return QuotationBrowserContext.Project;
		}

		private UiString CreateTitle( Parameters parameters, QuotationBrowserContext context, QuotationsBrowser browser )
		{
			// determine caption 
			if (!string.IsNullOrEmpty(parameters.Caption))
			{
				// A non-empty caller caption replaces the generated title.
				return parameters.Caption;
			}

			// Formats the localized title template with the browser's current quotation count and
			// the entity name.
			return string.Format(
					global::RENVETIX.ElsaTia.ApplicationModules.Common.I18N.UiStrings.OpenQuotationBrowserService__InternalExecute__item_Title,
					browser.Quotations.Count(),
					parameters.Entity.Name
				).UiString();
		}

		private UiString Title( Parameters parameters ){
			// determine caption 
			if ( !string.IsNullOrEmpty( parameters.Caption ) ) {
				return parameters.Caption;
			}

			return global::RENVETIX.ElsaTia.ApplicationModules.Common.I18N.UiStrings.OpenQuotationBrowserService__InternalExecute__item_Title.UiString();
		}

		private bool DeterminQuotationBrowser( AuxiliaryItem item, QuotationBrowserContext source )
		{
			var quotationBrowser = item.Content as QuotationsBrowser;

			if ( quotationBrowser == null ) {
				return false;
			}

			// Tag and Memo browsers are treated as interchangeable, so an open Memo browser is
			// reused for a Tag request and vice versa. Any other mismatch requires a new browser.
			if ( quotationBrowser.SourceContext != source ) {
				if (quotationBrowser.SourceContext == QuotationBrowserContext.Memo && source == QuotationBrowserContext.Tag)
				{
					return true;
				}
				if ( quotationBrowser.SourceContext == QuotationBrowserContext.Tag && source == QuotationBrowserContext.Memo){
					return true;
				}
				return false;
			}

			return true;
		}
	}
}
