using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using RENVETIX.ElsaTia.ApplicationModules.Common.I18N;
using RENVETIX.ElsaTia.ApplicationModules.Common.Internal;
using RENVETIX.ElsaTia.ApplicationModules.Common.TextQuery;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Users;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Filters;
using RENVETIX.ElsaTia.UI.Filters.Standard;
using RENVETIX.ElsaTia.ApplicationModules.Managers;
using RENVETIX.ElsaTia.ApplicationModules.Managers.Users;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Users
{
    /// <summary>
    /// View model of the user manager: the users of the project, without groups.
    /// </summary>
    public class UsersManagerViewModel : LegacyManagerViewModel
    {
        /// <summary>
        /// Export columns chosen by the user are saved under this setting per user and project.
        /// </summary>
        private static readonly UserProjectSetting<string[]> CachedDefaults = new UserProjectSetting<string[]>(new StringArraySettingDefinition(Guid.Parse("{D2DFC5E4-7CB6-416D-B8A7-9BCBCCF888B8}".NlsNeutral())));

        public UsersManagerViewModel(ProjectUiSession session, IUsersManagerViewModelInteractionService interactionService)
            : base(session, interactionService)
        {
            // Users have no groups, so the groups list stays hidden.
            ShowGroupsList = false;
            ShowPreview = false;
            InteractionService = interactionService;
        }

        public IUsersManagerViewModelInteractionService InteractionService { get; }

        /// <summary>
        /// The groups list of the user manager is always empty.
        /// </summary>
        public IEnumerable<Entity> UserGroups { get; } = Array.Empty<Entity>();

        protected override Expression<Func<ManagerViewModelBase<Entity, Entity>, IEnumerable<Entity>>> AllItemsPathExpression => source => source.Session.Project.Users;

        /// <summary>
        /// Builds source =&gt; (source as UsersManagerViewModel).UserGroups as an expression tree.
        /// </summary>
        protected override Expression<Func<ManagerViewModelBase<Entity, Entity>, IEnumerable<Entity>>> AllGroupsPathExpression
        {
            get
            {
                var source = Expression.Parameter(typeof(ManagerViewModelBase<Entity, Entity>), "source");
                return Expression.Lambda<Func<ManagerViewModelBase<Entity, Entity>, IEnumerable<Entity>>>(
                    Expression.Property(Expression.TypeAs(source, typeof(UsersManagerViewModel)), typeof(UsersManagerViewModel).GetProperty(nameof(UserGroups))),
                    source);
            }
        }

        public override void CreateTextSearchConfiguration()
        {
            TextSearchConfiguration = new TextSearchConfiguration { Users = true, SearchContent = false, Classification = EntityTypeClassification.User };
        }

        protected override bool IsItem(Entity value) => value is User;

        protected override ExecuteWorkInfo GetDeleteItemsExecuteWorkInfo()
        {
            var users = SelectedItems.OfType<User>().ToArray();
            if (users.Length == 0)
            {
                return null;
            }

            var action = new DeleteUserAction(Session, users);
            return ExecuteWorkInfo.Create(action,
                UiStrings.UsersManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText.UiString(),
                UiStrings.UsersManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption.UiString(),
                UiStrings.UsersManagerViewModel__GetDeleteItemsExecuteWorkInfo__success.UiString());
        }

        protected override FilterCriterionViewModel CreateSearchForItemsCriterion()
        {
            return new EntityNameCriterion(UiStrings.UsersManagerViewModel__CreateSearchForItemsCriterion__ctor_EntityNameCriterion.UiString());
        }

        protected override UiString SingleGroupFilterHeading => UiStrings.UsersManagerViewModel__get_SingleGroupFilterHeading.UiString();

        protected override UiString MultipleGroupsUnionFilterHeading => UiStrings.UsersManagerViewModel__get_MultipleGroupsUnionFilterHeading.UiString();

        protected override UiString MultipleGroupsIntersectionFilterHeading => UiStrings.UsersManagerViewModel__get_MultipleGroupsIntersectionFilterHeading.UiString();

        protected override FilterCriterionViewModel GetCriterionForManagerFilter(ManagerFilterType filterType)
        {
            switch (filterType)
            {
                case ManagerFilterType.Today:
                    return new IsEntityCreatedOrModifiedTodayCriterion(UiStrings.UsersManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion.UiString(), UiStrings.UsersManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion2.UiString());
                case ManagerFilterType.ThisWeek:
                    return new IsEntityCreatedOrModifiedThisWeekCriterion(UiStrings.UsersManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion.UiString(), UiStrings.UsersManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion2.UiString());
                case ManagerFilterType.OnlyMine:
                    return new IsEntityCreatedOrModifiedByUserCriterion(UiStrings.UsersManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion.UiString(), UiStrings.UsersManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion2.UiString(), Session?.CurrentUser);
                case ManagerFilterType.Commented:
                    return new IsEntityCommentedCriterion(UiStrings.UsersManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion.UiString(), UiStrings.UsersManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion2.UiString());
                default:
                    return base.GetCriterionForManagerFilter(filterType);
            }
        }

        protected override bool ExcelExport_CanExecute() => Session.Project.Users.Count > 0;

        protected override void ExcelExport_Execute()
        {
            // The saved column choice replaces these defaults after the first successful export.
            string[] columns = { "Name".NlsNeutral(), "Comment".NlsNeutral() };
            if (Session.HasSetting(CachedDefaults))
            {
                columns = Session.GetSetting(CachedDefaults);
            }

            var result = ExportExcel(columns, UiStrings.UsersManagerViewModel__ExcelExport_Execute__reportTitle, UiStrings.UsersManagerViewModel__ExcelExport_Execute__dialogTitle);
            if (result.Success)
            {
                Session.SetSetting(CachedDefaults, result.Columns);
            }
        }

        protected override List<ExcelExportColumnDefinition> GetExcelExportDefinitions()
        {
            var definitions = new List<ExcelExportColumnDefinition>
            {
                GetNameDefinition(UiStrings.UsersManagerViewModel__GetExcelExportDefinitions__definition),
                GetCommentDefinition(),
            };
            definitions.AddRange(GetCommonExcelExportDefinitions());
            return definitions;
        }
    }
}
