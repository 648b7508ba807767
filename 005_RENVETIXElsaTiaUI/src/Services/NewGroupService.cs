/*
 * Provides the shared entry points for services that create a new group from a set of entities.
 * Execute dispatches Parameters to the session's implementation. QueryDrop and PerformDrop let
 * drag-and-drop targets offer and perform group creation when items are dropped on empty space
 * rather than on an existing group. NewSmartGroupService specializes the pattern for groups built
 * from other groups and is dispatched under its own service type.
 */
namespace RENVETIX.ElsaTia.UI.Services
{
    using ElsaTia.Common.Internal;
    using Common;
    using ElsaTia.Common.Services;
    using Model.BusinessModel.Groups;
    using Model.CoreModel;
    using Model.CoreModel.Groups;
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using DragAndDrop;
    using System.Linq;

    public abstract class NewGroupService<TGroup, TEntity> : ServiceBase<NewGroupService<TGroup, TEntity>.Parameters<TEntity>, TGroup>
        where TGroup : Group
        where TEntity : Entity
    {
        public static ServiceResult<NewGroupService<TGroup, TEntity>, TGroup> Execute(ProjectUiSession session, Parameters<TEntity> parameters)
        {
            Contract.RequiresNotNull(session, nameof(session));

            return session.ExecuteService<NewGroupService<TGroup, TEntity>, Parameters<TEntity>, TGroup>(parameters);
        }

        /// <summary>
        /// Decides the drop effect: a non-None default wins, and a drop on an existing group
        /// returns the default unchanged. Otherwise it returns Copy only when the dragged data
        /// holds at least one entity of the right type, else null. Example: default Move returns
        /// Move; default None with a group target returns None.
        /// </summary>
        public static DragDropEffects? QueryDrop(DragEventArgs e, TGroup group, ProjectUiSession session, DragDropEffects? defaultResult)
        {
            if (defaultResult is { } dde && dde != DragDropEffects.None)
            {
                return dde;
            }
            else if (group != null)
            {
                return defaultResult;
            }

            if (session == null || e == null) { return null; }

            // Reads the dragged items as seen from this session, then filters them to TEntity.
            var sessionData = e.Data.GetSessionData(session);

            var entities = sessionData.GetItems<TEntity>();

            if (entities == null || !entities.Any()) return null;

            return DragDropEffects.Copy;
        }

        /// <summary>
        /// Mirrors QueryDrop but actually creates the group: a drop on an existing group, missing
        /// inputs or no matching entities yield None. Copy is returned only when the service
        /// produced a group.
        /// </summary>
        public static DragDropEffects PerformDrop(DragEventArgs e, TGroup group, ProjectUiSession session, IUiService uiService, DragDropEffects? defaultResult)
        {
            if (defaultResult is { } dde && dde != DragDropEffects.None)
            {
                return dde;
            }
            else if (group != null)
            {
                return DragDropEffects.None;
            }

            if (session == null || uiService == null || e == null) { return DragDropEffects.None; }

            var sessionData = e.Data.GetSessionData(session);

            var entities = sessionData.GetItems<TEntity>();

            if (entities == null || !entities.Any()) return DragDropEffects.None;

            // Uses the constructor that sets Link as the default operator.
            Parameters<TEntity> param = new Parameters<TEntity>(entities, uiService);
            if (NewGroupService<TGroup, TEntity>.Execute(session, param).Result != null)
            {
                return DragDropEffects.Copy;
            }
            return DragDropEffects.None;
        }

        /// <summary>
        /// All constructors go through the UI-service constructor, so SuggestName starts true,
        /// DefaultName empty and Entities non-null.
        /// </summary>
        public class Parameters<TEnt> where TEnt : Entity
        {
            public IEnumerable<TEnt> Entities { get; }
            public DefaultQueryOperator DefaultOperator { get; }
            public IUiService UiService { get; }
            public bool SuggestName { get; set; }
            public string DefaultName { get; set; }

            public Parameters(IUiService uiService)
            {
                Contract.RequiresNotNull(uiService, nameof(uiService));
                this.UiService = uiService;
                this.SuggestName = true;
                this.DefaultName = string.Empty;
                // Starts empty so a service given no entities still sees a non-null sequence.
                this.Entities = new List<TEnt>();
            }

            public Parameters(IEnumerable<TEnt> entities, DefaultQueryOperator defaultOperator, IUiService uiService)
                : this(uiService)
            {
                Contract.RequiresNotNull(entities, nameof(entities));
                this.Entities = entities;
                // DefaultOperator is only set by the entity constructors; the UI-service-only
                // constructor leaves it at its default value.
                this.DefaultOperator = defaultOperator;
            }

            public Parameters(IEnumerable<TEnt> entities, IUiService uiService)
                : this(uiService)
            {
                Contract.RequiresNotNull(entities, nameof(entities));
                this.Entities = entities;
                this.DefaultOperator = DefaultQueryOperator.Link;
            }
        }

        protected ProjectUiSession Session { get; }

        public NewGroupService(ProjectUiSession session)
        {
            this.Session = session;
        }

        protected override void CheckParameters(Parameters<TEntity> parameters)
        {
            Contract.RequiresNotNull(parameters, nameof(parameters));
            Contract.RequiresNotNull(parameters.UiService, $"{nameof(parameters)}.{nameof(parameters.UiService)}");

            Contract.RequiresNotNull(parameters.UiService, $"{nameof(parameters)}.{nameof(Parameters<TEntity>.Entities)}");
            // Rejects a null entity list with ArgumentNullException rather than the contract
            // helper.
            if (parameters.Entities == null)
            {
                throw new ArgumentNullException($"{nameof(parameters.Entities)}");
            }
        }
    }

    /// <summary>
    /// Uses TGroup as both the group type and the entity type, so the dropped or supplied items are
    /// groups themselves.
    /// </summary>
    public abstract class NewSmartGroupService<TGroup> : NewGroupService<TGroup, TGroup> where TGroup : Group
    {
        /// <summary>
        /// Hides the base Execute so the request is dispatched under
        /// NewSmartGroupService&lt;TGroup&gt; rather than the general group service type.
        /// </summary>
        public static ServiceResult<NewSmartGroupService<TGroup>, TGroup> Execute(ProjectUiSession session, Parameters<TGroup> parameters)
        {
            Contract.RequiresNotNull(session, nameof(session));

            return session.ExecuteService<NewSmartGroupService<TGroup>, Parameters<TGroup>, TGroup>(parameters);
        }

        public NewSmartGroupService(ProjectUiSession session)
            : base(session)
        {
        }
    }
}
