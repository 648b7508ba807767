/*
 * Declares the static dependency-property identifiers and two per-user project setting keys for
 * the tags manager view model. It also holds two private helpers. One tests whether an item view
 * model's tag belongs to a group through a per-group cache. The other copies the single selected
 * entity into the quotation list and returns it. Because the identifiers and settings are static
 * readonly fields, every instance of the view model shares them.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Tags {
    using System;
    using System.Linq;
    using System.Windows;
    using System.Windows.Interop;
    using Common.Lists.ViewModel;
    using I18N;
    using Model;
    using Model.BusinessModel;
    using Model.BusinessModel.Groups.Tags;
    using Model.BusinessModel.Tags;
    using Model.Core;
    using Model.CoreModel;
    using Model.CoreModel.Folders;
    using Model.CoreModel.Groups;
    using Model.Settings;
    using Model.Query;
    using QuotationReader.ViewModels;
    using UI.Controls;
    using UI.ViewModels;
    using Managers.Groups;
    using UI.Services;

    public partial class TagsManagerViewModel : ManagerViewModel<Tag, TagGroup, TagsManagerTagViewModel, TagGroupViewModel> {
        #region keys

        /// <summary>
        /// These are per-user project settings, one holding a string array and one an int. Being
        /// static, each key is shared by all instances.
        /// </summary>
        private static readonly UserProjectSetting<string[]> CachedDefaults;
        private static readonly UserProjectSetting<int> DetailsSetting;

        #endregion

        /// <summary>
        /// The result is true only when the collection returned for groupVM contains the item's
        /// Tag. An item that is not a TagsManagerTagViewModel is looked up as null, so its result
        /// depends on whether that collection reports null as contained.
        /// </summary>
        private bool PredicateForGroupMember(object itemVM, TagGroupViewModel groupVM)
            => GetItemInGroupPredicateCache(groupVM).Contains((itemVM as TagsManagerTagViewModel)?.Tag);

        public static readonly DependencyProperty DiagramFilterModelProperty;

        /// <summary>
        /// From here most identifiers are named for commands. Each is a single static field that
        /// serves every instance.
        /// </summary>
        public static readonly DependencyProperty OutputListOfCodesCommandProperty;
        public static readonly DependencyProperty FilteredMaxGroundingProperty;
        public static readonly DependencyProperty CreateCodeGroupCommandProperty;
        public static readonly DependencyProperty ExportToImageCommandProperty;
        public static readonly DependencyProperty CreateFreeCodesCommandProperty;
        public static readonly DependencyProperty CreateFolderCommandProperty;
        public static readonly DependencyProperty CreateCodeFolderWithSelectionCommandProperty;
        public static readonly DependencyProperty ImportCodesCommandProperty;
        public static readonly DependencyProperty ExportCodesCommandProperty;
        public static readonly DependencyProperty ImportCodebookCommandProperty;
        public static readonly DependencyProperty ExportCodebookCommandProperty;
        public static readonly DependencyProperty DuplicateCodeCommandProperty;
        public static readonly DependencyProperty CreateSmartCodeCommandProperty;
        public static readonly DependencyProperty CreateSmartCodeSnapshotCommandProperty;
        public static readonly DependencyProperty SplitCodeCommandProperty;
        /// <summary>
        /// AllowCodeSplitProperty, AllowConvertToCodeCategoryProperty and AllowMergingCodesProperty
        /// each sit beside the command property of matching name.
        /// </summary>
        public static readonly DependencyProperty AllowCodeSplitProperty;
        public static readonly DependencyProperty ConvertToCodeCategoryCommandProperty;
        public static readonly DependencyProperty AllowConvertToCodeCategoryProperty;
        public static readonly DependencyProperty MergeCodesCommandProperty;
        public static readonly DependencyProperty AllowMergingCodesProperty;
        public static readonly DependencyProperty MergeCodingsCommandProperty;
        /// <summary>
        /// These identifiers are for the treemap's selected IDs and its double-click flag.
        /// </summary>
        public static readonly DependencyProperty SelectedTreemapItemIDsProperty;
        public static readonly DependencyProperty IsTreemapItemDoubleClickedProperty;
        public static readonly DependencyProperty ExportFilePathProperty;
        public static readonly DependencyProperty WordCountCommandProperty;
        public static readonly DependencyProperty OpenAISummaryCommandProperty;

        public static readonly DependencyProperty OpinionMiningCommandProperty;

        public static readonly DependencyProperty ConceptCommandProperty;

        public static readonly DependencyProperty OpenInCoocTableCommandProperty;
        public static readonly DependencyProperty OpenCodesInCodeDocumentTableCommandProperty;

        public static readonly DependencyProperty ChangeColorCommandProperty;
        public static readonly DependencyProperty RemoveColorCommandProperty;
        public static readonly DependencyProperty SelectedColorItemProperty;

        public static readonly DependencyProperty AvailableColorsItemsProperty;

        public static readonly DependencyProperty StrokeColorProperty;

        private Entity UpdateEntity()
        {
            // When SingleSelectedItem is null or not an IEntityViewModel, newEntity is null.
            Entity newEntity = ((SingleSelectedItem as IEntityViewModel)?.Entity);
            // The list is updated in every case, so a selection without an entity clears the
            // source instead of keeping the previous one. Returning the same value spares callers
            // from reading the list back.
            QuotationList.SourceEntity = newEntity;
            return newEntity;
        }

        public static readonly DependencyProperty EditSmartCodeCommandProperty;

        /// <summary>
        /// This is the last identifier declared here, next to the edit command for smart codes.
        /// </summary>
        public static readonly DependencyProperty SmartCodesSelectedProperty;
    }
}
