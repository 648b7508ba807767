/*
 * A modal WPF dialog that lets the user check tags from a given list, narrow them by a
 * case-insensitive name search and by the project's global tag filter, and return the chosen tags.
 * The static PromptCodes helpers build the dialog, show it through the UI service, and hand back
 * SelectedTags only when the dialog result is true. Each tag view model calls TagSelected whenever
 * its check state changes, which keeps OKButtonEnabled in step with the selection. Confirming
 * through the create button returns the checked tags that pass the filter predicate.
 * Double-clicking a tag returns that single tag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using RENVETIX.ElsaTia.ApplicationModules.Common.I18N;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Filters;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Filters;
using RENVETIX.ElsaTia.UI.Filters.Global;
using RENVETIX.ElsaTia.UI.ViewModels;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs
{
	public partial class CreateListCodesDialog : NormalDialog, IDoubleClickConsumer, IRemembersLastWindowPositionInApplication
	{
		/// <summary>
		/// Returns null when the dialog is cancelled. After a confirm it can still return null,
		/// because SelectedTags is null when no checked tag survives the filter. The session is not
		/// checked here, but SetupFilter dereferences it.
		/// </summary>
		public static List<Tag> PromptCodes(ProjectSession session, IUiService uiService, List<Tag> tags)
		{
			Contract.RequiresNotNull(uiService, "uiService");
			Contract.RequiresNotNull(tags, "tags");

			var dlg = new CreateListCodesDialog(session, tags);
			if (uiService.ShowDialog(dlg).GetValueOrDefault(false))
			{
				return dlg.SelectedTags;
			}

			return null;
		}

		/// <summary>
		/// Same flow as the overload above, but the UiString arguments are cast to string and
		/// replace the default button, title and description texts.
		/// </summary>
		public static List<Tag> PromptCodes(ProjectSession session, IUiService uiService, List<Tag> tags, UiString buttonLabel, UiString title, UiString description)
		{
			Contract.RequiresNotNull(uiService, "uiService");
			Contract.RequiresNotNull(tags, "tags");

			var dlg = new CreateListCodesDialog(session, tags, (string)buttonLabel, (string)title, (string)description);
			if (uiService.ShowDialog(dlg).GetValueOrDefault(false))
			{
				return dlg.SelectedTags;
			}

			return null;
		}

		/// <summary>
		/// Stays null until CreateButton_Click or DoubleClickedOnto assigns it.
		/// </summary>
		public List<Tag> SelectedTags { get; private set; }

		/// <summary>
		/// Only loads the XAML; no filter, view models or list consumer are set up.
		/// </summary>
		public CreateListCodesDialog()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The data context, filter and view models are all populated before InitializeComponent
		/// loads the XAML. TagList exists only after that call, so its settings must come last.
		/// </summary>
		public CreateListCodesDialog(ProjectSession session, List<Tag> tags)
		{
			DataContext = this;
			OKButtonEnabled = false;
			SetupFilter(session);
			SetupViewModels(session, tags);
			InitializeComponent();
			// Registers this dialog as the list's consumer, so DoubleClickedOnto receives the
			// clicked entity view model.
			TagList.CanProcessDoubleClick = false;
			TagList.Consumer = this;
		}

		public CreateListCodesDialog(ProjectSession session, List<Tag> tags, string buttonLabel, string title, string description)
		{
			DataContext = this;
			OKButtonEnabled = false;
			SetupFilter(session);
			SetupViewModels(session, tags);
			InitializeComponent();
			TagList.CanProcessDoubleClick = false;
			TagList.Consumer = this;
			// These named elements exist only after InitializeComponent, so the defaults from the
			// XAML are replaced here.
			CreateButton.Content = buttonLabel;
			Title.Text = title;
			Description.Text = description;
		}

		private void SetupFilter(ProjectSession session)
		{
			AdvancedFilterModel = new FilterViewModel();
			// Matches when the search text occurs anywhere in the tag name, ignoring case: "abc"
			// is found in "XAbCd" at index 1. A missing entity or name is tested as an empty
			// string, so only empty search text matches it.
			var criterion = new GenericSimpleTextCriterion<TagViewModel>(I18N.UiStrings.CreateListCodesDialog__SetupFilter__criterion__ctor_UI_Filters_GenericSimpleTextCriterion_TagViewModel_.UiString(), (vm, txt) => (vm.Entity?.Name ?? string.Empty).IndexOf(txt, StringComparison.InvariantCultureIgnoreCase) != -1);
			if (criterion != null)
			{
				AdvancedFilterModel.Criteria.Add(criterion);
			}

			// Adds the project's global tag filter criteria, converting each one through
			// CreateTagCriterionFilterViewModel.
			AdvancedFilterModel.AddGlobalFilterCriteria(session.Project.TagFilter, CreateTagCriterionFilterViewModel);
		}

		private void SetupViewModels(ProjectSession session, List<Tag> tags)
		{
			TagViewModels = new List<TagViewModel>();
			// The tags are shown sorted by name. Each view model reports its check changes back
			// through TagSelected.
			foreach (var tag in tags.OrderBy(t => t.Name))
			{
				TagViewModels.Add(new TagViewModel(session, tag, selected => TagSelected(selected)));
			}
		}

		public List<TagViewModel> TagViewModels
		{
			get { return (List<TagViewModel>)GetValue(TagViewModelsProperty); }
			set { SetValue(TagViewModelsProperty, value); }
		}

		public bool OKButtonEnabled
		{
			get { return (bool)GetValue(OKButtonEnabledProperty); }
			set { SetValue(OKButtonEnabledProperty, value); }
		}

		public IReadOnlyList<TagViewModel> SelectedTagViewModels
		{
			get { return (IReadOnlyList<TagViewModel>)GetValue(SelectedTagViewModelsProperty); }
			set { SetValue(SelectedTagViewModelsProperty, value); }
		}

		public FilterViewModel AdvancedFilterModel { get; private set; }

		public static readonly DependencyProperty TagViewModelsProperty = DependencyProperty.Register("TagViewModels"
				, typeof(List<TagViewModel>)
				, typeof(CreateListCodesDialog)
				, new PropertyMetadata(null));

		public static readonly DependencyProperty OKButtonEnabledProperty = DependencyProperty.Register("OKButtonEnabled"
				, typeof(bool)
				, typeof(CreateListCodesDialog)
				, new PropertyMetadata(false));

		/// <summary>
		/// The default is an empty array rather than null, so bindings see an empty selection.
		/// </summary>
		public static readonly DependencyProperty SelectedTagViewModelsProperty = DependencyProperty.Register("SelectedTagViewModels"
				, typeof(IReadOnlyList<TagViewModel>)
				, typeof(CreateListCodesDialog)
				, new PropertyMetadata(new TagViewModel[] { }));

		/// <summary>
		/// Checking a tag enables OK at once. Unchecking one rescans every view model instead:
		/// unchecking one of three checked tags keeps OK enabled, while unchecking the last one
		/// disables it.
		/// </summary>
		private void TagSelected(IEntityViewModel selected)
		{
			if (selected.IsChecked)
			{
				OKButtonEnabled = true;
			}
			else
			{
				OKButtonEnabled = TagViewModels.Any(tvm => tvm.IsChecked);
			}
		}

		/// <summary>
		/// Closes with a true result without touching SelectedTags, so the caller gets whatever
		/// value it already held.
		/// </summary>
		private void CodeList_SelectAndClose(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			DialogResult = true;
		}

		private void CreateButton_Click(object sender, RoutedEventArgs e)
		{
			// This query is lazy and is enumerated twice, once by Count and again when the tags
			// are copied or filtered.
			var selectedTags = TagViewModels.Where(tvm => tvm.IsChecked);
			// When this predicate is null, every checked tag is returned unfiltered.
			var filterPredicate = AdvancedFilterModel.GetPredicateForType(typeof(Tag));
			if (selectedTags.Count() > 0)
			{
				if(filterPredicate == null)
				{
					SelectedTags = selectedTags.Select(tvm => tvm.Tag).ToList();
				}
				else
				{
					// Checked tags rejected by the filter predicate are dropped. If none remain,
					// SelectedTags becomes null while the dialog still closes with true.
					var consolidatedTags = new List<Tag>();
					foreach (var tag in selectedTags)
					{
						if (filterPredicate(tag.Tag))
						{
							consolidatedTags.Add(tag.Tag);
						}
					}
					if (consolidatedTags.Any())
					{
						SelectedTags = consolidatedTags;
					}
					else
					{
						SelectedTags = null;
					}
				}
			}
			else
			{
				SelectedTags = null;
			}

			// Reached whether or not anything was selected, so the dialog always closes with a
			// true result here.
			DialogResult = true;
		}
		/// <summary>
		/// An entity that is not a Tag leaves SelectedTags unchanged, but the dialog still closes
		/// with true.
		/// </summary>
		public void DoubleClickedOnto(IEntityViewModel model)
		{
			var tag = model.Entity as Tag;
			if (tag != null) {
				SelectedTags = new List<Tag>();
				SelectedTags.Add(tag);
			}

			DialogResult = true;
		}

		/// <summary>
		/// Maps the global filter's criterion to a view model for the single-item, multiple-items
		/// and empty-set kinds. A missing criterion or any other kind yields null.
		/// </summary>
		private FilterCriterionViewModel CreateTagCriterionFilterViewModel(Filter<Tag> filter)
		{
			if (filter.Criterion == null)
			{
				return null;
			}

			var singleItemCriterion = filter.Criterion as SingleItemCriterion<Tag>;
			if (singleItemCriterion != null)
			{
				return new GlobalTagSingleItemCriterion(singleItemCriterion);
			}

			var multipleItemsCriterion = filter.Criterion as MultipleItemsCriterion<Tag>;
			if (multipleItemsCriterion != null)
			{
				return new GlobalTagMultipleItemsCriterion(multipleItemsCriterion);
			}

			var emptySetCriterion = filter.Criterion as EmptySetCriterion<Tag>;
			if (emptySetCriterion != null)
			{
				return new GlobalEmptyCriterion<Tag>(emptySetCriterion);
			}

			return null;
		}

		/// <summary>
		/// Shows a global single-tag criterion as a toggleable filter entry displayed by Name.
		/// </summary>
		private class GlobalTagSingleItemCriterion : SingleItemCriterionViewModel<ProjectLibraryObject, TagViewModel>
		{
			private readonly SingleItemCriterion<Tag> Criterion;

			public override bool IsGlobal => true;

			public GlobalTagSingleItemCriterion(SingleItemCriterion<Tag> criterion)
			{
				Contract.RequiresNotNull(criterion, "criterion");
				CanEnableOrDisable = true;
				DisplayMember = "Name";
				Criterion = criterion;
				Heading = I18N.UiStrings.CreateListCodesDialog_GlobalTagSingleItemCriterion__this_Heading.UiString();
				Item = criterion.Item;
			}

			/// <summary>
			/// Adapts the Tag predicate to view models by testing each candidate's Tag. A null
			/// predicate is passed on as null.
			/// </summary>
			protected override Predicate<TagViewModel> GetCandidatePredicate()
			{
				var tagPredicate = Criterion.GetPredicate();
				if (tagPredicate == null)
				{
					return null;
				}

				return tvm => tagPredicate(tvm.Tag);
			}

			/// <summary>
			/// Removing the entry clears the term on the underlying global filter, not just this
			/// view model.
			/// </summary>
			protected override void Remove_Execute()
			{
				Criterion?.Filter?.ClearFilterTerm();
			}
		}

		/// <summary>
		/// Shows a global multi-tag criterion with separate union and intersection headings.
		/// </summary>
		private class GlobalTagMultipleItemsCriterion : MultipleItemsCriterionViewModel<ProjectLibraryObject, TagViewModel>
		{
			private readonly MultipleItemsCriterion<Tag> Criterion;

			public override bool IsGlobal => true;

			public GlobalTagMultipleItemsCriterion(MultipleItemsCriterion<Tag> criterion)
			{
				Contract.RequiresNotNull(criterion, "criterion");
				CanEnableOrDisable = true;
				DisplayMember = "Name";
				Criterion = criterion;
				UnionHeading = I18N.UiStrings.CreateListCodesDialog_GlobalTagMultipleItemsCriterion__this_UnionHeading.UiString();
				IntersectionHeading = I18N.UiStrings.CreateListCodesDialog_GlobalTagMultipleItemsCriterion__this_IntersectionHeading.UiString();
				Items = criterion.Items;
			}

			protected override void Remove_Execute()
			{
				Criterion?.Filter?.ClearFilterTerm();
			}

			/// <summary>
			/// The group argument is ignored; only the candidate's tag is tested against the global
			/// predicate.
			/// </summary>
			protected override Func<TagViewModel, ProjectLibraryObject, bool> GetCandidatePredicate()
			{
				var tagPredicate = Criterion.GetPredicate();
				if (tagPredicate == null)
				{
					return null;
				}

				return (candidate, group) => tagPredicate(candidate.Tag);
			}
		}

		/// <summary>
		/// Persists this dialog's last window position under a fixed GUID key.
		/// </summary>
		private static readonly ApplicationSetting<SimpleValueDictionary> CreateListCodesDialogLastWindowPositionInApplication = new ApplicationSetting<SimpleValueDictionary>
																				(new SimpleValueDictionarySettingDefinition(new Guid("{BD09F3BA-88FC-47C0-BDBC-0B6AAB7EE9A4}".NlsNeutral())));

		/// <summary>
		/// Explicit interface member that exposes the stored position setting to the
		/// window-position handling.
		/// </summary>
		ApplicationSetting<SimpleValueDictionary> IRemembersLastWindowPositionInApplication.Setting => CreateListCodesDialogLastWindowPositionInApplication;
	}
}
