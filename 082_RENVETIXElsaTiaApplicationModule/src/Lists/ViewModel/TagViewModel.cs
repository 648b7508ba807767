/*
 * Wraps a Tag for list and tree views and caches display values computed from it: color brush,
 * comment marker and icon name. When the tag reports a property change, reparenting is handled at
 * once. The rest is queued on the Dispatcher, where each known property name recomputes its cached
 * value and raises notifications for the bound properties. Tags the user has expanded are
 * remembered as a set of ids kept in the session's custom properties, so a new view model for the
 * same tag in that session starts expanded again. The class also adapts filter predicates and
 * turns tag filter criteria into criterion view models.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Media;
using RENVETIX.ElsaTia.ApplicationModules.Common.Filters.Global;
using RENVETIX.ElsaTia.ApplicationModules.Common.Library;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Filters;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Lists;
using RENVETIX.ElsaTia.UI.Filters;
using RENVETIX.ElsaTia.UI.Filters.Global;
using RENVETIX.ElsaTia.UI.ViewModels;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel
{
	public class TagViewModel : HierarchicalEntityViewModel<Tag>
	{
		private readonly ProjectSession Session;

		public const bool IsDefaultExpanded = false;

		public TagViewModel(ProjectSession session, Tag tag) : this(session, tag, null)
		{
		}

		/// <summary>
		/// Wraps the code with a handler that is called when the user checks or unchecks it.
		/// </summary>
		public TagViewModel(ProjectSession session, Tag tag, Action<IEntityViewModel> action) : base(tag, action)
		{
			// Session must be assigned before SetIsExpandedDefault, which reaches the set of
			// expanded ids through it.
			Session = session;

			SetIsExpandedDefault();
			RegisterForModelPropertyChanges();
			SetColorBrush();
			SetCommentMarker();
			SetTagIcon();
			SetHasChildren();
		}

		private void SetHasChildren()
		{
			// Only ever sets the flag to true; a tag without children leaves the inherited value
			// unchanged.
			if (Tag.Children.Any())
			{
				_HasChildren = true;
			}
		}

		public Tag Tag => Model;

		public string LocalName => Model.LocalName;

		public string Name => Model.Name;

		public int Grounding => Model.Grounding;

		public int Density => Model.Density;

		public object EntityGroups => Model.TagGroups;

		public EffectiveType EffectiveType => Model.EffectiveType;

		/// <summary>
		/// Its value stays at the default here; raising a change for it tells bound views that a
		/// color, effective type, grounding or name change occurred.
		/// </summary>
		public bool IsTreemapPropertyChanged { get; private set; }

		public SolidColorBrush ColorBrush { get; private set; }

		public string CommentMarker { get; private set; }

		public string IconName { get; private set; }

		protected override void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			base.OnModelPropertyChanged(sender, e);

			// Reparenting is handled synchronously on the thread that raised the event, before the
			// dispatcher hop.
			if (e.PropertyName == "Parent")
			{
				OnReparented();
			}

			// Remaining updates are queued on the view model's Dispatcher, so brush creation and
			// notifications run on its thread.
			Dispatcher.InvokeAsync(() => OnModelPropertyChanged(e.PropertyName));
		}

		private void OnModelPropertyChanged(string propertyName)
		{
			// Names are compared as literal model property names; an unlisted name raises no
			// notification.
			if (propertyName == "ColorDefinitionId")
			{
				SetColorBrush();
				OnPropertyChanged(nameof(ColorBrush));
				OnPropertyChanged(nameof(IsTreemapPropertyChanged));
			}
			else if (propertyName == "HasComments")
			{
				SetCommentMarker();
				// The icon also depends on HasComments; SetTagIcon raises the IconName
				// notification itself when the name changes.
				SetTagIcon();
				OnPropertyChanged(nameof(CommentMarker));
			}
			else if (propertyName == "EffectiveType")
			{
				SetTagIcon();
				OnPropertyChanged(nameof(IsTreemapPropertyChanged));
			}
			else if (propertyName == "Grounding")
			{
				OnPropertyChanged(nameof(Grounding));
				OnPropertyChanged(nameof(IsTreemapPropertyChanged));
			}
			else if (propertyName == "Density")
			{
				OnPropertyChanged(nameof(Density));
			}
			else if (propertyName == "Name")
			{
				OnPropertyChanged(nameof(Name));
				OnPropertyChanged(nameof(IsTreemapPropertyChanged));
			}
			else if (propertyName == "LocalName")
			{
				OnPropertyChanged(nameof(LocalName));
			}
			else if (propertyName == "TagGroups")
			{
				OnPropertyChanged(nameof(EntityGroups));
			}
		}

		/// <summary>
		/// Adapts an object predicate to view models by testing each wrapped Tag; the returned
		/// predicate does not use this instance.
		/// </summary>
		public Predicate<TagViewModel> GetPredicate(Predicate<object> sourcePredicate)
		{
			return (TagViewModel t) => sourcePredicate(t.Tag);
		}

		public bool Filter(Predicate<TagViewModel> predicate)
		{
			return predicate(this);
		}

		public bool Filter(Predicate<Tag> predicate)
		{
			return predicate(Tag);
		}

		/// <summary>
		/// Chooses the view model by the criterion's runtime type: single, multiple and empty-set
		/// criteria each get a matching global view model, while a null criterion or any other type
		/// returns null, which callers must handle.
		/// </summary>
		public static FilterCriterionViewModel CreateTagCriterionFilterViewModel(Filter<Tag> filter)
		{
			if (filter.Criterion == null)
			{
				return null;
			}

			if (filter.Criterion is SingleItemCriterion<Tag> singleItemCriterion)
			{
				return new GlobalTagSingleItemCriterion(singleItemCriterion);
			}

			if (filter.Criterion is MultipleItemsCriterion<Tag> multipleItemsCriterion)
			{
				return new GlobalTagMultipleItemsCriterion(multipleItemsCriterion);
			}

			if (filter.Criterion is EmptySetCriterion<Tag> emptySetCriterion)
			{
				return new GlobalEmptyCriterion<Tag>(emptySetCriterion);
			}

			return null;
		}

		private void SetColorBrush()
		{
			ColorDefinition colorDefinition = Tag.ColorDefinition;

			// A tag without a color definition gets a null brush rather than a default color.
			if (colorDefinition == null)
			{
				ColorBrush = null;
				return;
			}

			RgbColorValue foregroundColor = colorDefinition.ForgroundColorValue;
			// Only the foreground RGB parts are used, and FromRgb makes the color fully opaque;
			// for example (255, 0, 0) gives opaque red.
			Color color = Color.FromRgb(foregroundColor.Red, foregroundColor.Green, foregroundColor.Blue);
			ColorBrush = new SolidColorBrush(color);
		}

		private void SetCommentMarker()
		{
			if (Tag.HasComments)
			{
				CommentMarker = "~".NlsNeutral();
				return;
			}

			// Tags without comments get an empty marker, so the binding shows nothing.
			CommentMarker = string.Empty;
		}

		private void SetTagIcon()
		{
			var icon = string.Empty;
			// IsSmart is checked first, so a smart tag gets the smart icon whatever its
			// EffectiveType. Each branch picks the _Commented variant when the tag has comments,
			// so a non-smart Variable with comments gets UI/Entities/Variable_Commented. Types not
			// listed fall back to the plain code icon.
			if (Tag.IsSmart)
			{
				icon = Tag.HasComments ? "UI/Entities/SmartCode_Commented".NlsNeutral() : "UI/Entities/SmartCode".NlsNeutral();
			}
			else if (Tag.EffectiveType == EffectiveType.CodeCategory)
			{
				icon = Tag.HasComments ? "UI/Entities/CodeCategory_Commented".NlsNeutral() : "UI/Entities/CodeCategory".NlsNeutral();
			}
			else if (Tag.EffectiveType == EffectiveType.CodeCategoryValue)
			{
				icon = Tag.HasComments ? "UI/Entities/CodeCategoryValue_Commented".NlsNeutral() : "UI/Entities/CodeCategoryValue".NlsNeutral();
			}
			else if (Tag.EffectiveType == EffectiveType.Variable)
			{
				icon = Tag.HasComments ? "UI/Entities/Variable_Commented".NlsNeutral() : "UI/Entities/Variable".NlsNeutral();
			}
			else if (Tag.EffectiveType == EffectiveType.VariableValue)
			{
				icon = Tag.HasComments ? "UI/Entities/VariableValue_Commented".NlsNeutral() : "UI/Entities/VariableValue".NlsNeutral();
			}
			else
			{
				icon = Tag.HasComments ? "UI/Entities/Code_Commented".NlsNeutral() : "UI/Entities/Code".NlsNeutral();
			}
			// IconName is updated and announced only when the computed name differs from the
			// current one.
			if (icon != IconName)
			{
				IconName = icon;
				OnPropertyChanged(nameof(IconName));
			}
		}

		#region HierarchicalListItem

		/// <summary>
		/// A missing Tag gives a null display name instead of throwing.
		/// </summary>
		protected override string EntityDisplayName => Tag?.Name;

		protected override IHierarchicalItem ResolveParentOverride(Func<object, Func<object, IHierarchicalItem, bool>, IHierarchicalItem> resolver)
		{
			// The resolver gets the model object to look for and a matcher that tests candidate
			// items. The tag's folder is tried first, and the parent tag's view model only when no
			// folder view model matches.
			IHierarchicalItem result = resolver(Tag.Folder, (parent, item) => item is FolderViewModel folderVM && folderVM.Folder == parent);
			if (result != null)
			{
				return result;
			}

			return resolver(Tag.Parent, (parent, item) => item is TagViewModel tagVM && tagVM.Tag == parent);
		}

		#endregion


		protected override void OnIsExpandedChanged()
		{
			// Each expand or collapse is recorded, so the state survives the view model being
			// recreated within the same session.
			StoreIsExpandedDeviation();
		}

		private static readonly object IsExpandedDeviationsKey = new object();
		/// <summary>
		/// One set per session, created on first use by GetOrAdd under a private static key object.
		/// It is null when there is no session or no custom property store.
		/// </summary>
		protected HashSet<Guid> IsExpandedDeviations => Session?.CustomProperties?.GetOrAdd(IsExpandedDeviationsKey, _ => new HashSet<Guid>()) as HashSet<Guid>;

		protected void SetIsExpandedDefault()
		{
			if (!ShouldHandleDefaultExpandedState)
			{
				return;
			}
			// The == true comparison treats a missing set as not found.
			if (IsExpandedDeviations?.Contains(Model?.Id ?? Guid.Empty) == true)
			{
				// Only ever raises the state to expanded; a tag not in the set keeps the inherited
				// value.
				_IsExpanded = true;
			}
		}

		private void StoreIsExpandedDeviation()
		{
			if (!ShouldHandleDefaultExpandedState)
			{
				return;
			}
			if (Model == null)
			{
				return;
			}
			// Collapsing removes the id and expanding adds it; HashSet ignores duplicate adds and
			// removals of absent ids, so repeated toggles are harmless.
			if (!_IsExpanded)
			{
				IsExpandedDeviations?.Remove(Model.Id);
			}
			else
			{
				IsExpandedDeviations?.Add(Model.Id);
			}
		}
	}
}
