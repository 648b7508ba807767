/*
 * Service that shows the quotations of an entity (project, tag, memo or their groups) in a
 * quotations browser docked or floating in the main window's auxiliary content. Execute runs it
 * through the session's service mechanism, which ends in InternalExecute. InternalExecute checks
 * the session and entity, derives a browser context from the entity, and then either opens a new
 * browser or refreshes a matching open one. When the entity yields exactly one quotation, that
 * quotation is also opened with the default quotation action. Each browser this service opens gets
 * a close handler that releases the browser's events.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.Model.Services;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.ApplicationModules.Common.I18N;
using RENVETIX.ElsaTia.UI.Services;
using System.Linq;
using RENVETIX.ElsaTia.ApplicationModules.Common.Internal;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.ApplicationModules.Common.Services;
using RENVETIX.ElsaTia.ApplicationModules.Managers.Browsers;
using RENVETIX.ElsaTia.Common.Services;
using WindowOpenOption = RENVETIX.ElsaTia.UI.WindowOpenOption;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Browsers
{
    public class OpenQuotationBrowserService : ServiceBase<OpenQuotationBrowserService.Parameters>
    {
        public ProjectUiSession Session { get; }

        public OpenQuotationBrowserService(ProjectUiSession session)
        {
            Contract.RequiresNotNull(session, "session");
            Session = session;
        }

        protected override void CheckParameters(Parameters parameters)
        {
            Contract.RequiresNotNull(parameters, "parameters");
        }

        protected override ServiceMerit InternalQueryMerit(Parameters parameters)
        {
            // Always reports a specific merit, whatever the parameters contain.
            return new ServiceMerit(ServiceMerit.MeritEnum.Specific);
        }

        public static ServiceResult<OpenQuotationBrowserService> Execute(ProjectSession session, Parameters parameters)
        {
            Contract.RequiresNotNull(session, "session");

            return session.ExecuteService<OpenQuotationBrowserService, Parameters>(parameters);
        }

        protected override void InternalExecute(Parameters parameters)
        {
            // Nothing is shown unless the session is started and has a current library and a
            // project.
            if (!IsSessionVaild())
            {
                return;
            }

            // Parameters is a struct, so a default instance has a null Entity and the call does
            // nothing.
            if (parameters.Entity == null)
            {
                return;
            }

            QuotationBrowserContext context = GetQueryContext(parameters);

            ShowQuotations(parameters, context);

            // The entity must implement IQueryContext<Quotation>; otherwise this cast throws
            // InvalidCastException after the browser has already been shown.
            var quotations = ((IQueryContext<Quotation>)(object)parameters.Entity).AllQueryElements;

            // Count enumerates all query elements; only when exactly one quotation results, such
            // as a tag used once, is that quotation opened directly.
            if (quotations.Count()==1)
            {
                ShowQuotation(quotations.FirstOrDefault());
            }
        }

        private AuxiliaryItem OpenNewBrowser(Parameters parameters, QuotationBrowserContext context)
        {
            QuotationsBrowser browser = new QuotationsBrowser(Session, parameters.Entity, context);
            if (browser == null)
            {
                return null;
            }


            bool floating;
            bool restoreLastWindowPosition = false;
            WindowOpenOption windowOpenOption;
            FloatingPosition floatingPosition;

            // si se asigna la configuración
            if (parameters.WindowOpenOptionSetting != null)
            {

                // A configured setting takes precedence over the WindowOpenOption parameter; the
                // setting's integer value is cast to the enum.
                windowOpenOption = (WindowOpenOption)Session.ApplicationSession.GetSetting(parameters.WindowOpenOptionSetting);

            }
            else
            {
                windowOpenOption = parameters.WindowOpenOption ?? WindowOpenOption.Undefined;
            }

            // RemeberLastState and any undefined option fall back to the Floating parameter,
            // defaulting to docked; only RemeberLastState also asks for the last window position
            // to be restored.
            switch (windowOpenOption)
            {
                case WindowOpenOption.RemeberLastState:
                    floating = parameters.Floating ?? false;
                    restoreLastWindowPosition = true;
                    break;
                case WindowOpenOption.AlwaysDocked:
                    floating = false;
                    break;

                case WindowOpenOption.AlwaysFloating:
                    floating = true;
                    break;

                default:
                    floating = parameters.Floating ?? false;
                    break;
            }
            floatingPosition = parameters.FloatingPosition ?? FloatingPosition.Default;

            // por defecto es false, pero conviene dejarlo si se quiera modificar más tarde
            bool skipPositionCheck = false;

            // si en los parámetros se especifica que se debe abrir flotando
            // entonces averigua la posición del cursor para colocar el diálogo justo en esa posición
            if (floating)
            {
                // The size used for placement falls back from Width to MinWidth to 350; for
                // example, a NaN Width with a MinWidth of 0 gives 350. Height falls back to
                // MinHeight and then 400 in the same way.
                double width = browser.Width;
                if (double.IsNaN(width))
                {
                    width = browser.MinWidth;
                }
                if (double.IsNaN(width) || width == 0)
                {
                    width = 350;
                }

                double height = browser.Height;
                if (double.IsNaN(height))
                {
                    height = browser.MinHeight;
                }
                if (double.IsNaN(height) || height == 0)
                {
                    height = 400;
                }


                // For floating windows this replaces any FloatingPosition given in the parameters
                // with a position at the mouse cursor.
                floatingPosition = FloatingWindowHelper.FindFloatingPositionAtCursor(Session, width, height);

            }


            browser.Title = UiStrings.OpenQuotationBrowserService__InternalExecute__item_Title.UiString();

            // The tab title needs browser.Quotations, so it is built after the browser is
            // constructed.
            var itemTitle = CreateTitle(parameters, context, browser);
            var itemParameters = new AddAuxiliaryItemParameters(itemTitle, browser, parameters.Area,
                ContentLocation.Auto, floating, floatingPosition);

            itemParameters.SkipPositionCheck = skipPositionCheck;
            itemParameters.RestoreLastWindowPosition = restoreLastWindowPosition;
            // The item is added to auxiliary content and scrolled or brought into view before
            // being returned.
            var item = Session.MainWindow.AuxiliaryContent.Add(itemParameters);
            item.EnsureVisible();

            return item;
        }



        private void UpdateQuotationList(AuxiliaryItem item, QuotationBrowserContext context, Parameters parameters)
        {

            QuotationsBrowser browser = item.Content as QuotationsBrowser;
            if (browser == null)
            {
                return;
            }

            if (parameters.Entity != null)
            {
                // Replaces the browser's source only when a new entity was given, then reloads the
                // quotation list.
                browser.SetSource(parameters.Entity);
            }

            browser.SetQuotations();

            var itemTitle = CreateTitle(parameters, context, browser);
            browser.Title = UiStrings.OpenQuotationBrowserService__InternalExecute__item_Title;

            // The item title uses the refreshed quotation count because it is built after
            // SetQuotations.
            item.Title = itemTitle;
        }

        protected void ShowQuotation(Quotation quotation)
        {
            // Runs the default quotation action as if the user clicked it, with the main window's
            // UI service.
            DefaultQuotationActionService.Execute(Session, new DefaultQuotationActionService.Parameters
            {
                Quotation = quotation,
                UiService = Session.MainWindow.UiService,
                WasMouseInitiated = true
            });


        }

        private void ShowQuotations(Parameters parameters, QuotationBrowserContext context)
        {
            // OpenNewBrowser true always creates a new browser. Otherwise the first open browser
            // whose context is compatible is reused, and a new one is opened only if none matches.
            bool openNewBrowser = parameters.OpenNewBrowser ?? false;
            AuxiliaryItem item = null;

            if (openNewBrowser)
            {
                item = OpenNewBrowser(parameters, context);
                var browser = item.Content as Browser;
                // Hooks cleanup only on items this service creates; reused items keep the handler
                // from when they were opened.
                item.Closed += Item_Closed;
            }
            else
            {
                item = Session.MainWindow.AuxiliaryContent.Items.FirstOrDefault(ai => DeterminQuotationBrowser(ai, context));
                if (item == null)
                {
                    item = OpenNewBrowser(parameters, context);
                    var browser = item.Content as Browser;
                    item.Closed += Item_Closed;
                }
                else
                {
                    UpdateQuotationList(item, context, parameters);
                    item.EnsureVisible();
                }
            }
        }

        private void Item_Closed(object sender, FloatableItem.CloseEventArgs e)
        {

            AuxiliaryItem item = sender as AuxiliaryItem;
            if (item == null)
            {
                return;
            }
            // The handler removes itself so the closed item no longer holds a reference to this
            // service.
            item.Closed -= Item_Closed;

            Browser browser = item.Content as Browser;
            browser.UnregisterEvents();

        }

        protected bool IsSessionVaild()
        {
            return Session != null
                && Session.State == SessionState.Started
                && Session.CurrentLibrary != null
                && Session.Project != null;
        }

        private QuotationBrowserContext GetQueryContext(Parameters parameters)
        {


            // Order matters: entity types are checked before group types, and any entity that
            // matches none of them is treated as a project.
            if (parameters.Entity.EntityType == EntityType.Project)
            {
                return QuotationBrowserContext.Project;
            }

            if (parameters.Entity.EntityType == EntityType.Tag)
            {
                return QuotationBrowserContext.Tag;
            }

            if (parameters.Entity is TagGroup)
            {
                return QuotationBrowserContext.TagGroup;
            }

            if (parameters.Entity.EntityType == EntityType.Memo)
            {
                return QuotationBrowserContext.Memo;
            }

            if (parameters.Entity is MemoGroup)
            {
                return QuotationBrowserContext.MemoGroup;
            }

            return QuotationBrowserContext.Project;
        }

        private UiString CreateTitle(Parameters parameters, QuotationBrowserContext context, QuotationsBrowser browser)
        {

            if (!string.IsNullOrEmpty(parameters.Caption))
            {
                return parameters.Caption;
            }

            // Without a caption, the resource string is formatted with the quotation count as
            // argument 0 and the entity name as argument 1.
            return string.Format(UiStrings.OpenQuotationBrowserService__InternalExecute__item_Title, browser.Quotations.Count(), parameters.Entity.Name).UiString();

        }

        private UiString Title(Parameters parameters)
        {

            return string.IsNullOrEmpty(parameters.Caption)
                   ? UiStrings.OpenQuotationBrowserService__InternalExecute__item_Title.UiString()
                   : parameters.Caption;

        }

        private bool DeterminQuotationBrowser(AuxiliaryItem item, QuotationBrowserContext source)
        {
            var browser = item.Content as QuotationsBrowser;
            if (browser == null)
            {
                return false;
            }

            // Besides an exact context match, memo and tag browsers are interchangeable; for
            // example, an open memo browser is reused for a tag request, while a project browser
            // is not reused for a tag group.
            if (browser.SourceContext==source
                || (browser.SourceContext == QuotationBrowserContext.Memo && source== QuotationBrowserContext.Tag)
                || (browser.SourceContext == QuotationBrowserContext.Tag && source == QuotationBrowserContext.Memo))
            {
                return true;

            }
            return false;

        }

        /// <summary>
        /// Every field is optional: null nullable fields fall back to defaults in OpenNewBrowser
        /// and ShowQuotations, and an empty Caption falls back to the formatted title.
        /// </summary>
        public struct Parameters
        {
            public Entity Entity;
            [System.Obsolete("Term is currently unsupported because of browser update comlexity")]
            public TermComponent<Quotation> Term;
            [System.Obsolete("QueryContext is unsupported and should not be used any more")]
            public IQueryContext<Quotation> QueryContext;
            public bool? OpenNewBrowser;
            public UiString Caption;
            public ContentArea Area;
            public FloatingPosition? FloatingPosition;
            public bool? Floating;
            public WindowOpenOption? WindowOpenOption;
            public ApplicationSetting<int> WindowOpenOptionSetting;
        }

    }
}
