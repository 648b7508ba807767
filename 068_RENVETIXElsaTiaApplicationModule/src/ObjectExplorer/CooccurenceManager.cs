/*
 * Pairs the code co-occurrence explorer manager with the project node its tree uses. The manager
 * passes the CodeCooccurrence tree type to its base and supplies its settings and telemetry keys.
 * CooccurrenceProjectViewModel listens weakly, through the WPF CollectionChangedEventManager, to
 * the project's document and tag collections. When either changes, it moves to the dispatcher
 * thread if needed and recomputes the visible items from the global filter predicate, the root's
 * search term and that type's filter flag.
 */
using RENVETIX.ElsaTia.Common.Telemetry;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using RENVETIX.ElsaTia.ApplicationModules.Common.ObjectExplorer;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer
{
    public class CodeCooccurenceManager : ObjectExplorerManager, IRemembersLastWindowPosition
    {
        #region settings

        /// <summary>
        /// GUIDs differ from the other explorers' so this explorer's open options are stored
        /// separately.
        /// </summary>
        public static readonly ApplicationSetting<int> OpenOptionSetting = new ApplicationSetting<int>(new IntegerSettingDefinition(new Guid("{A6E7A58E-B699-46F2-9BD3-17566E5CD088}")));
        public static readonly ApplicationSetting<int> AutoOpenOptionSetting = new ApplicationSetting<int>(new IntegerSettingDefinition(new Guid("{CCBE5C15-79E6-4870-9EE0-62B4A49BBE90}")));

        /// <summary>
        /// Per-user, per-project window position, reachable only through the explicit interface
        /// property.
        /// </summary>
        private static readonly UserProjectSetting<SimpleValueDictionary> LastWindowPosition = new UserProjectSetting<SimpleValueDictionary>(new SimpleValueDictionarySettingDefinition(new Guid("{DE823334-0B00-4573-ABAB-BEE6928C567C}")));
        ProjectSetting<SimpleValueDictionary> IRemembersLastWindowPosition.Setting => LastWindowPosition;
        #endregion settings

        #region constructors

        /// <summary>
        /// All window and tree handling comes from the base; only the tree type is chosen here.
        /// </summary>
        public CodeCooccurenceManager(ProjectUiSession session, IUiService service)
            : base(session, service, ObjectExplorerTreeType.CodeCooccurrence)
        {
        }
        #endregion

        #region Telemetry

        /// <summary>
        /// Keys the base uses to report feature use and duration for this explorer.
        /// </summary>
        protected override TelemetryKey FeatureTelemetryKey => TelemetryKeys.FeatureCoOccurrenceExplorer;
        protected override TelemetryKey DurationTelemetryKey => TelemetryKeys.DurationCoOccurrenceExplorer;

        #endregion
    }

    /// <summary>
    /// Project node of the co-occurrence tree; CodeCooccurrenceViewModel.SetupTree creates it with
    /// loadChildren false.
    /// </summary>
    public class CooccurrenceProjectViewModel : ProjectViewModel
    {
        public CooccurrenceProjectViewModel(ProjectUiSession session, RootViewModel root, ObjectExplorerCommands commands, Entity entity, bool loadChildren)
            : base(session, root, commands, entity, loadChildren)
        {
        }

        /// <summary>
        /// Subscribes only to Documents and Tags. The weak event manager holds the listener weakly,
        /// so the subscription alone doesn't keep this node alive. With no project there is nothing
        /// to attach to.
        /// </summary>
        protected override void RegisterChangedEvents()
        {
            var project = Project;

            if (project == null)
            {
                return;
            }

            System.Collections.Specialized.CollectionChangedEventManager.AddHandler(project.Documents, DocumentListChanged);
            System.Collections.Specialized.CollectionChangedEventManager.AddHandler(project.Tags, TagListChanged);
        }

        internal override void UnregisterChangedEvents()
        {
            // Base handlers are detached first, then the two added here; RemoveHandler finds them
            // because the same method groups are passed as in RegisterChangedEvents.
            base.UnregisterChangedEvents();

            var project = Project;

            if (project == null)
            {
                return;
            }

            System.Collections.Specialized.CollectionChangedEventManager.RemoveHandler(project.Documents, DocumentListChanged);
            System.Collections.Specialized.CollectionChangedEventManager.RemoveHandler(project.Tags, TagListChanged);
        }

        /// <summary>
        /// Collection events may be raised off the UI thread. CheckAccess reports whether the
        /// current thread owns the dispatcher; if not, the parameterless overload is queued with
        /// InvokeAsync and runs later, so the recompute always happens on the dispatcher thread.
        /// </summary>
        private void DocumentListChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (Project != null)
            {
                if (!DispatcherObject.CheckAccess())
                {
                    DispatcherObject.InvokeAsync(new Action(DocumentListChanged));
                }
                else
                {
                    DocumentListChanged();
                }
            }
        }

        /// <summary>
        /// Same dispatcher hand-off as for documents, applied to the tag collection.
        /// </summary>
        private void TagListChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (Project != null)
            {
                if (!DispatcherObject.CheckAccess())
                {
                    DispatcherObject.InvokeAsync(new Action(TagListChanged));
                }
                else
                {
                    TagListChanged();
                }
            }
        }

        private void DocumentListChanged()
        {
            // Passed as null when there is no filter model, leaving only the search term and flag
            // as inputs.
            Predicate<object> globalFilterPredicate = null;

            if (FilterModel != null)
            {
                globalFilterPredicate = FilterModel.GetGloableFilterPredicateForType(typeof(Document));
            }

            var filterText = Root.FilterTerm;
            var applyFilter = Root.DocumentFilterEnabled;

            // GetVisibleItems yields objects; OfType keeps the documents and ToList fixes the
            // result before it is handed to SetVisibleDocuments.
            var documents = GetVisibleItems(Project.Documents, globalFilterPredicate, filterText, applyFilter).OfType<Document>().ToList();

            SetVisibleDocuments(documents);
        }

        private void TagListChanged()
        {
            Predicate<object> globalFilterPredicate = null;

            if (FilterModel != null)
            {
                globalFilterPredicate = FilterModel.GetGloableFilterPredicateForType(typeof(Tag));
            }

            var filterText = Root.FilterTerm;
            var applyFilter = Root.TagFilterEnabled;

            // Same computation as for documents, but using the Tag global predicate and
            // Root.TagFilterEnabled.
            var tags = GetVisibleItems(Project.Tags, globalFilterPredicate, filterText, applyFilter).OfType<Tag>().ToList();

            SetVisibleTagss(tags);
        }
    }
}
