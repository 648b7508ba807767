/*
 * Hosts the opinion-mining view, which pairs a scope list of entities with the opinion-mining
 * results for a classification. The constructor only stores its inputs. The view models are built
 * when the primary item initializes, then wired to each other, and the first results load runs.
 * The Loaded handler then restores checked scope items once, and closing the primary item unhooks
 * the events registered during initialization.
 */
using RENVETIX.ElsaTia.ApplicationModules.Common.WordCruncher;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.QuickAccess;
using RENVETIX.ElsaTia.UI.Services;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System;
using RENVETIX.ElsaTia.ApplicationModules.Tools.NationalLanguageTools.Internals;
using RENVETIX.ElsaTia.UI.ViewModels;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.Model.BusinessModel;
using Cydavio.Api.Schema.Client.Configuration;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.NationalLanguageTools.OpinionMining
{
    /// <summary>
    /// Interaction logic for OpinionMiningControl.xaml
    /// </summary>
    public partial class OpinionMiningControl : PrimaryContentUserControl, IItemWithHelp, IRemembersLastWindowPosition
    {
        /// <summary>
        /// Application-wide integer setting identified by a fixed GUID; it is public so code
        /// outside this control can read or write it.
        /// </summary>
        public static readonly ApplicationSetting<int> OpenOptionSetting = new ApplicationSetting<int>(new IntegerSettingDefinition(new Guid(StringExtensions.NlsNeutral("{5B5229C3-7F81-4754-9DAD-C03B74A98DF6}"))));
        /// <summary>
        /// Per-user, per-project store for the window position, handed out through
        /// IRemembersLastWindowPosition.Setting below.
        /// </summary>
        private static readonly UserProjectSetting<SimpleValueDictionary> LastWindowPosition = new UserProjectSetting<SimpleValueDictionary>(new SimpleValueDictionarySettingDefinition(new Guid(StringExtensions.NlsNeutral("{5D93B169-9D06-44BF-B058-5A8C94956CB7}"))));
        private ScopeClassification Classification;
        private IReadOnlyCollection<Entity> Entities;
        public ScopeListControlViewModel ScopeViewModel { get; private set; }
        public OpinionMiningControlViewModel OpinionMiningControlViewModel { get; private set; }

        public OpinionMiningControl(ScopeClassification classification, IReadOnlyCollection<Entity> entities, ProjectUiSession session) : base(session)
        {
            InitializeComponent();
            this.Entities = entities;
            this.Classification = classification;
            Loaded += OpinionMiningControl_Loaded;
        }

        protected override void OnPrimaryClientInitialize(PrimaryItem primaryItem)
        {
            // With no primary item it returns before base initialization, so neither view model is
            // created and no first load runs.
            if (primaryItem == null) return;
            base.OnPrimaryClientInitialize(primaryItem);

            this.OpinionMiningControlViewModel = new OpinionMiningControlViewModel(Classification, Entities, Session, this.UiService);

            this.DataContext = OpinionMiningControlViewModel;
            // The scope list gets its own copy of Entities, so changes it makes to that list do
            // not alter the collection this control keeps.
            this.ScopeViewModel = new ScopeListControlViewModel(this.Classification, this.Session, new List<Entity>(this.Entities), ScopeListParentType.OpinionMining,  this.UiService, true, Scope);            
            this.ItemListControl.DataContext = this.OpinionMiningControlViewModel;
            // Must follow the creation of ScopeViewModel, since registration needs it; it is
            // paired with DeRegisterEvents in PrimaryItem_Closed.
            this.OpinionMiningControlViewModel.RegisterEvents(this.ScopeViewModel);
            this.Scope.DataContext = this.ScopeViewModel;
            primaryItem.Closed += this.PrimaryItem_Closed;
            // The first load runs only after the events are wired, so scope changes made after
            // this point flow to the same view model.
            OpinionMiningControlViewModel.UpdateOpinionMinings();
        }

        private void PrimaryItem_Closed(object sender, PrimaryItem.CloseEventArgs e)
        {
            // Unhooks itself so the handler runs at most once per primary item; the
            // null-conditional call covers a view model that was never created.
            if (sender is PrimaryItem primaryItem) primaryItem.Closed -= PrimaryItem_Closed;
            OpinionMiningControlViewModel?.DeRegisterEvents(this.ScopeViewModel);
        }

        private void OpinionMiningControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Unsubscribes at once so the restore and focus run only on the first load, not each
            // time the control is re-shown.
            Loaded -= this.OpinionMiningControl_Loaded;

            // Selections are pushed into the Scope control only when the scope view model already
            // has checked items; otherwise the control keeps its own state.
            var items = this.ScopeViewModel.CheckedItems;
            if (items.Any())
                Scope.SetSelectedScopeItems(items);

            this.Scope.SetFocus();
        }

        /// <summary>
        /// Public entry point that reruns the same update as the end of initialization, for callers
        /// that need fresh results.
        /// </summary>
        public void LoadOpinionMinings()
        {
            this.OpinionMiningControlViewModel.UpdateOpinionMinings();
        }

        protected override void InstallQuickAccess()
        {
            base.InstallQuickAccess();
            // Runs after the base installation so the templates assigned here replace whatever the
            // base set.
            this.StandardQuickAccessTemplates = new StandardQuickAccessTemplates(Session);
        }
        ProjectSetting<SimpleValueDictionary> IRemembersLastWindowPosition.Setting => LastWindowPosition;
        string IItemWithHelp.GetHelpTopic()
        {
            return HelpIdHelper.OpinionMiningId;
        }
    }
}
