/*
 * Declares the WPF dependency properties through which the tag-document table view binds to this
 * view model's collections, selections, option flags, commands and empty-state flags. Each field
 * is registered once for the type, and its metadata supplies the value an instance reports until
 * one is assigned. Changes to the preview list are passed to ItemsPreviewListChanged. Two private
 * helpers take array snapshots of the folder view models held by two separate folder caches, and
 * return an empty array when a cache is absent.
 */
#region

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using Microsoft.Xaml.Behaviors;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.ViewModels;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;
using RENVETIX.ElsaTia.ApplicationModules.Common.Services;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Lists;
using RENVETIX.ElsaTia.UI.Filters;

#endregion

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.TagsDocumentsTables
{
    public partial class TagDocumentTableViewModel
        : TableViewModelBase
    {
        #region Data Binding Properties

        /// <summary>
        /// GetValue returns null here until a collection is assigned, so code that reads the
        /// quotations must allow for a missing collection.
        /// </summary>
        public static readonly DependencyProperty QuotationsProperty =
            DependencyProperty.Register(nameof(Quotations),
                typeof(ObservableCollection<Quotation>),
                typeof(TagDocumentTableViewModel), new PropertyMetadata(null));

        /// <summary>
        /// The search-name filter criterion also defaults to null, so the view shows no name filter
        /// until one is supplied.
        /// </summary>
        public static readonly DependencyProperty SearchNameCriterionProperty =
            DependencyProperty.Register(nameof(SearchNameCriterion),
                typeof(FilterCriterionViewModel), typeof(TagDocumentTableViewModel), new PropertyMetadata(null));

        public static readonly DependencyProperty ItemsSimpleListProperty =
            DependencyProperty.Register(nameof(ItemsSimpleList),
                typeof(GenericListView), typeof(TagDocumentTableViewModel), new PropertyMetadata(null));

        /// <summary>
        /// The metadata attaches ItemsPreviewListChanged, which WPF calls whenever the effective
        /// value changes, with the old and new lists in the event arguments. It is not called for
        /// the initial null default.
        /// </summary>
        public static readonly DependencyProperty ItemsPreviewListProperty =
            DependencyProperty.Register(nameof(ItemsPreviewList),
                typeof(GenericListView), typeof(TagDocumentTableViewModel), new PropertyMetadata(null,
                    ItemsPreviewListChanged));

        /// <summary>
        /// The default is true, so the preview list is the one in use unless this is switched off.
        /// </summary>
        public static readonly DependencyProperty UsePreviewListProperty =
            DependencyProperty.Register(nameof(UsePreviewList), typeof(bool), typeof(TagDocumentTableViewModel),
                new PropertyMetadata(true));

        /// <summary>
        /// Null until a channel is chosen, so readers must cope with no colour channel selected.
        /// </summary>
        public static readonly DependencyProperty SelectedColorChannelProperty =
            DependencyProperty.Register(nameof(SelectedColorChannel), typeof(ColorChannel),
                typeof(TagDocumentTableViewModel), new PropertyMetadata(null));

        /// <summary>
        /// ToArray copies the cache's current folder view models into a fresh array, so callers can
        /// iterate while the cache changes. With no cache, the null-conditional yields null and the
        /// shared empty array is returned, for example a count of 0.
        /// </summary>
        private IReadOnlyList<FolderViewModel> FolderModelViewModels() => _folderCache?.FolderViewModels.ToArray() ??
                                                                        Array.Empty<FolderViewModel>();

        /// <summary>
        /// Works the same way, but reads the document folder cache, which is kept apart from the
        /// cache behind FolderModelViewModels.
        /// </summary>
        private IReadOnlyList<FolderViewModel> DocumentFolderModelViewModels() =>
            _documentFolderCache?.FolderViewModels.ToArray() ?? Array.Empty<FolderViewModel>();


        /// <summary>
        /// The registered name is ExportToExcelCommand, not ExportToExcel. Anything that looks the
        /// property up by name must therefore use the command's name, not the field's prefix.
        /// </summary>
        public static readonly DependencyProperty ExportToExcelProperty =
            DependencyProperty.Register(nameof(ExportToExcelCommand), typeof(PropertyObserverCommand),
                typeof(TagDocumentTableViewModel), new PropertyMetadata(null));

        /// <summary>
        /// As with the Excel export, the registered name is ExportToImageCommand rather than the
        /// field's prefix.
        /// </summary>
        public static readonly DependencyProperty ExportToImageProperty =
            DependencyProperty.Register(nameof(ExportToImageCommand), typeof(PropertyObserverCommand),
                typeof(TagDocumentTableViewModel), new PropertyMetadata(null));

        public static readonly DependencyProperty SaveToPDFCommandProperty =
            DependencyProperty.Register(nameof(SaveToPDFCommand), typeof(PropertyObserverCommand),
                typeof(TagDocumentTableViewModel), new PropertyMetadata(null));

        public static readonly DependencyProperty TagModelsProperty =
            DependencyProperty.Register(nameof(TagModels),
                typeof(ObservableCollection<TagViewModel>), typeof(TagDocumentTableViewModel),
                new PropertyMetadata(null));

        public static readonly DependencyProperty TagGroupModelsProperty =
            DependencyProperty.Register(nameof(TagGroupModels),
                typeof(ObservableCollection<TagGroupViewModel>), typeof(TagDocumentTableViewModel),
                new PropertyMetadata(null));

        public static readonly DependencyProperty DocumentModelsProperty =
            DependencyProperty.Register(nameof(DocumentModels),
                typeof(ObservableCollection<DocumentViewModel>), typeof(TagDocumentTableViewModel),
                new PropertyMetadata(null));

        public static readonly DependencyProperty DocumentGroupModelsProperty =
            DependencyProperty.Register(nameof(DocumentGroupModels),
                typeof(ObservableCollection<DocumentGroupViewModel>), typeof(TagDocumentTableViewModel),
                new PropertyMetadata(null));

        /// <summary>
        /// The default value in metadata is one object shared by every instance of the type. A
        /// zero-length array holds nothing that one instance could change for another, and readers
        /// get an empty list instead of null.
        /// </summary>
        public static readonly DependencyProperty SelectedDocumentViewModelsProperty =
            DependencyProperty.Register(nameof(SelectedDocumentViewModels),
                typeof(IReadOnlyList<DocumentViewModel>), typeof(TagDocumentTableViewModel),
                new PropertyMetadata(Array.Empty<DocumentViewModel>()));

        /// <summary>
        /// The field says DocumentGroups, but the registered name is
        /// SelectedDocumentGroupViewModels, and that name is the one lookups by name must use.
        /// </summary>
        public static readonly DependencyProperty SelectedDocumentGroupsViewModelsProperty =
            DependencyProperty.Register(nameof(SelectedDocumentGroupViewModels),
                typeof(IReadOnlyList<DocumentGroupViewModel>), typeof(TagDocumentTableViewModel),
                new PropertyMetadata(Array.Empty<DocumentGroupViewModel>()));

        /// <summary>
        /// Like the other selections, the selected tags start as the shared empty array, so an
        /// untouched instance reports zero selected tags.
        /// </summary>
        public static readonly DependencyProperty SelectedTagViewModelsProperty =
            DependencyProperty.Register(nameof(SelectedTagViewModels),
                typeof(IReadOnlyList<TagViewModel>), typeof(TagDocumentTableViewModel),
                new PropertyMetadata(Array.Empty<TagViewModel>()));

        public static readonly DependencyProperty SelectedTagsGroupViewModelsProperty =
            DependencyProperty.Register(nameof(SelectedTagsGroupViewModels),
                typeof(IReadOnlyList<TagGroupViewModel>), typeof(TagDocumentTableViewModel),
                new PropertyMetadata(Array.Empty<TagGroupViewModel>()));

        /// <summary>
        /// Row totals and column totals both default to true, so a new table shows both until the
        /// user turns them off.
        /// </summary>
        public static readonly DependencyProperty RowTotalsProperty =
            DependencyProperty.Register(nameof(RowTotals), typeof(bool), typeof(TagDocumentTableViewModel),
                new PropertyMetadata(true));

        public static readonly DependencyProperty ColumnTotalsProperty =
            DependencyProperty.Register(nameof(ColumnTotals), typeof(bool), typeof(TagDocumentTableViewModel),
                new PropertyMetadata(true));

        /// <summary>
        /// Holds a plain GenericCommand, unlike the export commands above, which use
        /// PropertyObserverCommand.
        /// </summary>
        public static readonly DependencyProperty UseQuotationExportAsExcelCommandProperty =
            DependencyProperty.Register(nameof(UseQuotationExportAsExcelCommand),
                typeof(GenericCommand), typeof(TagDocumentTableViewModel),
                new PropertyMetadata(null));

        /// <summary>
        /// Defaults to true, so quotations are counted from the start.
        /// </summary>
        public static readonly DependencyProperty CountQuotationsProperty =
            DependencyProperty.Register(nameof(CountQuotations), typeof(bool), typeof(TagDocumentTableViewModel),
                new PropertyMetadata(true));

        /// <summary>
        /// The field is named CodeAsRows, but it registers CodesAsRows. The default of true puts
        /// codes on the rows.
        /// </summary>
        public static readonly DependencyProperty CodeAsRowsProperty =
            DependencyProperty.Register(nameof(CodesAsRows), typeof(bool), typeof(TagDocumentTableViewModel),
                new PropertyMetadata(true));

        /// <summary>
        /// The advanced filter starts as null, so there is no filter model until one is assigned.
        /// </summary>
        public static readonly DependencyProperty AdvancedFilterModelProperty =
            DependencyProperty.Register(nameof(AdvancedFilterModel), typeof(FilterViewModel),
                typeof(TagDocumentTableViewModel), new PropertyMetadata(null));

        /// <summary>
        /// The command is typed to take an object array as its parameter.
        /// </summary>
        public static readonly DependencyProperty HelpLinkExecuteCommandProperty =
            DependencyProperty.Register(nameof(HelpLinkExecuteCommand), typeof(GenericCommand<object[]>),
                typeof(TagDocumentTableViewModel), new PropertyMetadata(null));

        /// <summary>
        /// Typed as object, so any content can be assigned for the groups' empty state. It starts
        /// as null.
        /// </summary>
        public static readonly DependencyProperty GroupsEmptyStateProperty =
            DependencyProperty.Register(nameof(GroupsEmptyState), typeof(object), typeof(TagDocumentTableViewModel),
                new PropertyMetadata(null));

        /// <summary>
        /// This and the following empty-state flags are registered with string literals rather than
        /// nameof, so the compiler will not catch a mismatch if the matching property is renamed.
        /// </summary>
        public static readonly DependencyProperty IsCodesEmptyStateVisibleProperty =
            DependencyProperty.Register("IsCodesEmptyStateVisible", typeof(bool), typeof(TagDocumentTableViewModel),
                new PropertyMetadata(false));

        public static readonly DependencyProperty IsCodesGroupEmptyStatesVisibleProperty =
            DependencyProperty.Register("IsCodesGroupEmptyStatesVisible", typeof(bool), typeof(TagDocumentTableViewModel),
                new PropertyMetadata(false));

        /// <summary>
        /// Unlike the other empty-state flags, this one defaults to true, so the document empty
        /// state shows until it is cleared.
        /// </summary>
        public static readonly DependencyProperty IsDocumentEmptyStatesVisibleProperty =
            DependencyProperty.Register("IsDocumentEmptyStatesVisible", typeof(bool), typeof(TagDocumentTableViewModel),
                new PropertyMetadata(true));

        public static readonly DependencyProperty IsDocumentGroupsEmptyStatesVisibleProperty =
            DependencyProperty.Register("IsDocumentGroupsEmptyStatesVisible", typeof(bool), typeof(TagDocumentTableViewModel),
                new PropertyMetadata(false));

        public static readonly DependencyProperty IsQuotationEmptyStateVisibleProperty =
            DependencyProperty.Register("IsQuotationEmptyStateVisible", typeof(bool), typeof(TagDocumentTableViewModel),
                new PropertyMetadata(null));
        #endregion
    }
}
