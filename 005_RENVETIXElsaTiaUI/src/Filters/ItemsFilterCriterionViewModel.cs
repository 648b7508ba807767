/*
 * Abstract WPF view-model bases for filter criteria. Each criterion turns its settings into a
 * predicate over plain objects (GetPredicate), a type check (AffectsType) and a description
 * string. Item-based criteria render XML-fragment templates into Span rich text, substituting bold
 * display names that a DisplayMemberResolver built from DisplayMember produces. Multi-item
 * criteria match candidates against their items by union (any item) or intersection (every item),
 * and keep the selected heading option in step with FilterSetOperation. Dependency-property change
 * callbacks drive everything: they regenerate text through GenerateText and call RequestRefresh
 * when the filter result can change.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using System.Xml;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI.Utilities;

namespace RENVETIX.ElsaTia.UI.Filters
{
	#region Class(es)

	/// <summary>
	/// Shared base for criteria that show item names. It owns the resolver that DisplayMember
	/// controls and the template parser that the subclasses use to build their text.
	/// </summary>
	public abstract class ItemsFilterCriterionViewModel : FilterCriterionViewModel
	{
		#region Construction

		public ItemsFilterCriterionViewModel()
		{
			// Starting with a resolver built from null means DisplayMemberResolver is set before
			// any subclass reads it. The only other assignment replaces it with a new instance.
			DisplayMemberResolver = new DisplayMemberResolver(null);
		}

		#endregion

		#region Interface

		/// <summary>
		/// Subclasses rebuild their Span text here. The base calls it after DisplayMember changes,
		/// and subclasses call it from their own property callbacks.
		/// </summary>
		protected abstract void GenerateText();

		public string DisplayMember
		{
			get { return (string)GetValue(DisplayMemberProperty); }
			set { SetValue(DisplayMemberProperty, value); }
		}

		private static void DisplayMemberChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{ 
			((ItemsFilterCriterionViewModel)d).DisplayMemberChanged((string)e.OldValue, (string)e.NewValue);
		}
		/// <summary>
		/// The resolver is replaced before GenerateText runs, because text generation reads
		/// DisplayMemberResolver to get names with the new member.
		/// </summary>
		private void DisplayMemberChanged(string oldValue, string newValue)
		{ 
			DisplayMemberResolver = new DisplayMemberResolver(newValue);
			GenerateText();
		}
		protected DisplayMemberResolver DisplayMemberResolver { get; private set; }

		/// <summary>
		/// Builds a Span in which an Item element becomes the item's display string in bold, and
		/// any other element contributes its inner text as plain text. A blank or null display
		/// string adds nothing, so the template's surrounding text stays without a name.
		/// </summary>
		protected Span GenerateTextForSingleItem(UiString template, object item) { 
			return ParseText(template, (span, element, text) => {
				if (element == StringExtensions.NlsNeutral("Item")) { 
					string? name = DisplayMemberResolver.GetDisplayString(item);
					if (!string.IsNullOrWhiteSpace(name))
						span.Inlines.Add(new Bold(new Run(name)));
				}
				else if (!string.IsNullOrEmpty(text))
					span.Inlines.Add(text);
			});
		}

		/// <summary>
		/// Returns an empty Span for an empty template. Otherwise top-level text nodes become plain
		/// inlines, and each top-level element goes to processElement with its name and collected
		/// text.
		/// </summary>
		protected static Span ParseText(UiString template, Action<Span, string, string?> processElement)
		{
			var span = new Span();
			if (template.IsNullOrEmpty)
				return span;
			// Fragment conformance accepts bare text and several root elements. Keeping whitespace
			// preserves the spaces between words and elements.
			var readerSettings = new XmlReaderSettings { 
				Async = false,
				CheckCharacters = false,
				ConformanceLevel = ConformanceLevel.Fragment,
				DtdProcessing = DtdProcessing.Ignore,
				IgnoreComments = true,
				IgnoreProcessingInstructions = true,
				IgnoreWhitespace = false,
				ValidationType = ValidationType.None
			};
			var reader = XmlReader.Create(new StringReader((string)template), readerSettings);
			// An XmlException ends parsing quietly, so malformed markup yields the Span built up
			// to that point rather than an error.
			try {
				while (reader.Read()) { 
					switch (reader.NodeType) { 
						case XmlNodeType.Element:
						{
							string? name = reader.Name;
							string? text = null;
							// For a non-empty element, reading continues until its end tag at
							// depth 0, joining every text and whitespace node, nested ones
							// included. For example, <Operator>or</Operator> gives the name
							// Operator and the text "or". A self-closing element leaves text null.
							if (!reader.IsEmptyElement)
								while (reader.Read()) { 
									if (reader.NodeType == XmlNodeType.Text || reader.NodeType == XmlNodeType.Whitespace || reader.NodeType == XmlNodeType.SignificantWhitespace)
										text += reader.Value;
									if (reader.NodeType == XmlNodeType.EndElement && reader.Depth == 0)
										break;
								}
							processElement(span, name, text);
							break;
						}
						case XmlNodeType.Text:
						case XmlNodeType.Whitespace:
						case XmlNodeType.SignificantWhitespace:
						{
							string? text = reader.Value;
							// Skips empty text nodes and moves on to the next read.
							if (string.IsNullOrEmpty(text))
								continue;
							span.Inlines.Add(text);
							break;
						}
					}
				}
			}
			catch (XmlException) { }
			return span;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Defaults to null. Its change callback rebuilds the resolver and regenerates text.
		/// </summary>
		public static readonly DependencyProperty DisplayMemberProperty = DependencyProperty.Register(nameof(DisplayMember), typeof(string), typeof(ItemsFilterCriterionViewModel), new PropertyMetadata(null, DisplayMemberChanged));

		#endregion
	}

	/// <summary>
	/// Criterion over a set of items whose text offers a heading option for union and one for
	/// intersection. Options holds the rendered choices, and SelectedOption mirrors
	/// FilterSetOperation.
	/// </summary>
	public abstract class MultipleItemsCriterionViewModel : ItemsFilterCriterionViewModel
	{
		#region Construction

		protected MultipleItemsCriterionViewModel()
		{ }

		#endregion

		#region Interface

		/// <summary>
		/// Items as objects for ItemList rendering. A null result renders no names.
		/// </summary>
		public abstract System.Collections.Generic.IEnumerable<object>? GetItems();

		/// <summary>
		/// When true, both the union and intersection options are built. When false, only the
		/// option for the current operation is built. The default is true.
		/// </summary>
		public bool HasFilterOptions
		{
			get { return (bool)GetValue(HasFilterOptionsProperty); }
			set { SetValue(HasFilterOptionsProperty, value); }
		}

		private static void HasFilterOptionsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{ 
			((MultipleItemsCriterionViewModel)d).HasFilterOptionsChanged((bool)e.OldValue, (bool)e.NewValue);
		}
		private void HasFilterOptionsChanged(bool oldValue, bool newValue)
		{ 
			GenerateText();
		}


		public Model.Filters.FilterSetOperation FilterSetOperation
		{
			get { return (Model.Filters.FilterSetOperation)GetValue(FilterSetOperationProperty); }
			set { SetValue(FilterSetOperationProperty, value); }
		}

		private static void FilterSetOperationChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{ 
			((MultipleItemsCriterionViewModel)d).FilterSetOperationChanged((Model.Filters.FilterSetOperation)e.OldValue, (Model.Filters.FilterSetOperation)e.NewValue);
		}
		private void FilterSetOperationChanged(Model.Filters.FilterSetOperation oldValue, Model.Filters.FilterSetOperation newValue)
		{ 
			// Options may hold no entry for the new operation. That can happen when
			// HasFilterOptions is false, because Options then holds a single entry; the options are
			// then rebuilt for the new operation.
			var option = Options?.FirstOrDefault(opt => opt.Option == newValue);
			// GenerateText rebuilds Options and itself selects the option that matches
			// FilterSetOperation. Either branch therefore leaves the selection matching the new
			// operation once options exist.
			if (option is null && Options is not null)
				GenerateText();
			else
				SelectedOption = option;
			RequestRefresh();
		}


		public UiString UnionHeading
		{
			get { return (UiString)GetValue(UnionHeadingProperty); }
			set { SetValue(UnionHeadingProperty, value); }
		}

		private static void UnionHeadingChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{ 
			((MultipleItemsCriterionViewModel)d).UnionHeadingChanged((UiString)e.OldValue, (UiString)e.NewValue);
		}
		private void UnionHeadingChanged(UiString oldValue, UiString newValue)
		{ 
			GenerateText();
		}


		public UiString IntersectionHeading
		{
			get { return (UiString)GetValue(IntersectionHeadingProperty); }
			set { SetValue(IntersectionHeadingProperty, value); }
		}

		private static void IntersectionHeadingChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{ 
			((MultipleItemsCriterionViewModel)d).IntersectionHeadingChanged((UiString)e.OldValue, (UiString)e.NewValue);
		}
		private void IntersectionHeadingChanged(UiString oldValue, UiString newValue)
		{ 
			GenerateText();
		}


		/// <summary>
		/// Private selection. Its changes are written back into FilterSetOperation.
		/// </summary>
		private DisplayOption<Model.Filters.FilterSetOperation>? SelectedOption
		{
			get { return (DisplayOption<Model.Filters.FilterSetOperation>?)GetValue(SelectedOptionProperty); }
			set { SetValue(SelectedOptionProperty, value); }
		}

		private static void SelectedOptionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{ 
			((MultipleItemsCriterionViewModel)d).SelectedOptionChanged((DisplayOption<Model.Filters.FilterSetOperation>?)e.OldValue, (DisplayOption<Model.Filters.FilterSetOperation>?)e.NewValue);
		}
		protected virtual void SelectedOptionChanged(DisplayOption<Model.Filters.FilterSetOperation>? oldValue, DisplayOption<Model.Filters.FilterSetOperation>? newValue)
		{ 
			// A null selection keeps the current operation. Writing back an unchanged enum value
			// raises no property change, so the sync between SelectedOption and FilterSetOperation
			// stops after one round.
			FilterSetOperation = newValue?.Option ?? FilterSetOperation;
		}


		/// <summary>
		/// Ordered union first, then intersection, when both are present.
		/// </summary>
		private DisplayOption<Model.Filters.FilterSetOperation>[]? Options
		{
			get { return (DisplayOption<Model.Filters.FilterSetOperation>[]?)GetValue(OptionsProperty); }
			set { SetValue(OptionsProperty, value); }
		}


		/// <summary>
		/// Both headings are parsed on every call. For example, if HasFilterOptions is false and
		/// the operation is Intersection, Options holds only the intersection option, and that
		/// option is selected.
		/// </summary>
		protected override void GenerateText()
		{ 
			var parser = new Action<Span, string, string?>(ParseElement);
			var unionOption = new DisplayOption<Model.Filters.FilterSetOperation>(Model.Filters.FilterSetOperation.Union, ParseText(UnionHeading, parser));
			var intersectionOption = new DisplayOption<Model.Filters.FilterSetOperation>(Model.Filters.FilterSetOperation.Intersection, ParseText(IntersectionHeading, parser));
			if (HasFilterOptions)
				Options = new DisplayOption<Model.Filters.FilterSetOperation>[] { unionOption, intersectionOption };
			else
				Options = new[] { FilterSetOperation == Model.Filters.FilterSetOperation.Intersection ? intersectionOption : unionOption };
			// The option objects are new on every call, so SelectedOption always changes. Its
			// callback then re-assigns the same FilterSetOperation.
			SelectedOption = FilterSetOperation == Model.Filters.FilterSetOperation.Intersection ? intersectionOption : unionOption;
		}

		/// <summary>
		/// Operator elements become a Hyperlink holding their text. ItemList elements become bold
		/// names separated by ", ", with the element's own text placed before the last name. With
		/// the names A, B and C and the text " or ", the result is "A, B or C". With empty text it
		/// is "A, B, C", and a single name is shown alone.
		/// </summary>
		private void ParseElement(Span span, string element, string? text)
		{ 
			if (element == StringExtensions.NlsNeutral("Operator"))
				span.Inlines.Add(new Hyperlink(new Run(text)));
			else if (element == StringExtensions.NlsNeutral("ItemList")) { 
				// Names that are null or whitespace are dropped before joining, so separators
				// never surround a blank.
				var names = GetItems()?.Select(item => DisplayMemberResolver.GetDisplayString(item)).Where(name => !string.IsNullOrWhiteSpace(name)).ToArray() ?? Array.Empty<string>();
				for (int index = 0; index< names.Length; index++) { 
					if (index > 0)
						if (index == names.Length - 1 && !string.IsNullOrEmpty(text))
							span.Inlines.Add(text);
						else
							span.Inlines.Add(StringExtensions.NlsNeutral(", "));
					span.Inlines.Add(new Bold(new Run(names[index])));
				}
			} 
			else if (!string.IsNullOrEmpty(text))
				span.Inlines.Add(text);
		}
		private string? DisplayNameForItem(object item)
		{ 
			return DisplayMemberResolver.GetDisplayString(item);
		}


		/// <summary>
		/// The description comes from the selected option's rendered heading. With no selection,
		/// null is passed to GetInlineText.
		/// </summary>
		public override string GetDescriptionText()
		{
			return GetInlineText(SelectedOption?.Text);
		}

		#endregion

		#region Properties

		public static readonly DependencyProperty HasFilterOptionsProperty = DependencyProperty.Register(nameof(HasFilterOptions), typeof(bool), typeof(MultipleItemsCriterionViewModel), new PropertyMetadata(true, HasFilterOptionsChanged));
		public static readonly DependencyProperty FilterSetOperationProperty = DependencyProperty.Register(nameof(FilterSetOperation), typeof(Model.Filters.FilterSetOperation), typeof(MultipleItemsCriterionViewModel), new PropertyMetadata(Model.Filters.FilterSetOperation.Union, FilterSetOperationChanged));
		public static readonly DependencyProperty UnionHeadingProperty = DependencyProperty.Register(nameof(UnionHeading), typeof(UiString), typeof(MultipleItemsCriterionViewModel), new PropertyMetadata(UiString.Null, UnionHeadingChanged));
		public static readonly DependencyProperty IntersectionHeadingProperty = DependencyProperty.Register(nameof(IntersectionHeading), typeof(UiString), typeof(MultipleItemsCriterionViewModel), new PropertyMetadata(UiString.Null, IntersectionHeadingChanged));
		private static readonly DependencyProperty SelectedOptionProperty = DependencyProperty.Register(nameof(SelectedOption), typeof(DisplayOption<Model.Filters.FilterSetOperation>), typeof(MultipleItemsCriterionViewModel), new PropertyMetadata(null, SelectedOptionChanged));
		private static readonly DependencyProperty OptionsProperty = DependencyProperty.Register(nameof(Options), typeof(DisplayOption<Model.Filters.FilterSetOperation>[]), typeof(MultipleItemsCriterionViewModel), new PropertyMetadata(null));

		#endregion
	}

	/// <summary>
	/// Generic multi-item criterion in which TItem is the chosen item type and TCandidate the
	/// filtered type. Each constructor sets the display member first. Each heading or item
	/// assignment then regenerates text.
	/// </summary>
	public abstract class MultipleItemsCriterionViewModel<TItem, TCandidate> : MultipleItemsCriterionViewModel
	{
		#region Construction
		
		public MultipleItemsCriterionViewModel()
		{ 
			AutoSetDisplayMember();
		}
		public MultipleItemsCriterionViewModel(UiString unionHeading, UiString intersectionHeading)
		{ 
			AutoSetDisplayMember();
			UnionHeading = unionHeading;
			IntersectionHeading = intersectionHeading;
		}
		public MultipleItemsCriterionViewModel(UiString unionHeading, UiString intersectionHeading, System.Collections.Generic.IEnumerable<TItem> items)
		{ 
			AutoSetDisplayMember();
			UnionHeading = unionHeading;
			IntersectionHeading = intersectionHeading;
			Items = items;
		}
		public MultipleItemsCriterionViewModel(UiString unionHeading, UiString intersectionHeading, System.Collections.Generic.IEnumerable<TItem> items, Model.Filters.FilterSetOperation setOperation)
		{ 
			AutoSetDisplayMember();
			UnionHeading = unionHeading;
			IntersectionHeading = intersectionHeading;
			Items = items;
			FilterSetOperation = setOperation;
		}
		/// <summary>
		/// Entity items display Name, and IEntityViewModel items use the dotted path Entity.Name.
		/// Any other type leaves DisplayMember null.
		/// </summary>
		private void AutoSetDisplayMember()
		{ 
			if (typeof(Model.CoreModel.Entity).IsAssignableFrom(typeof(TItem)))
				DisplayMember = nameof(Model.CoreModel.Entity.Name);
			else if (typeof(ViewModels.IEntityViewModel).IsAssignableFrom(typeof(TItem)))
				DisplayMember = $"{nameof(ViewModels.IEntityViewModel.Entity)}.{nameof(Model.CoreModel.Entity.Name)}";
		}

		#endregion

		#region Interface

		public System.Collections.Generic.IEnumerable<TItem>? Items
		{
			get { return (System.Collections.Generic.IEnumerable<TItem>?)GetValue(ItemsProperty); }
			set { SetValue(ItemsProperty, value); }
		}

		public override System.Collections.Generic.IEnumerable<object>? GetItems()
		{ 
			// OfType drops null entries as well as converting to object.
			return Items?.OfType<object>();
		}

		private static void ItemsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{ 
			((MultipleItemsCriterionViewModel<TItem, TCandidate>)d).ItemsChanged((System.Collections.Generic.IEnumerable<TItem>?)e.OldValue, (System.Collections.Generic.IEnumerable<TItem>?)e.NewValue);
		}
		/// <summary>
		/// Only replacing the Items property triggers this. Changing the contents of the same
		/// collection does not.
		/// </summary>
		private void ItemsChanged(System.Collections.Generic.IEnumerable<TItem>? oldValue, System.Collections.Generic.IEnumerable<TItem>? newValue)
		{ 
			GenerateText();
			RequestRefresh();
		}

		protected abstract System.Func<TCandidate, TItem, bool>? GetCandidatePredicate();

		/// <summary>
		/// The items are copied to an array and the operation captured now, so later changes take
		/// effect only when a new predicate is requested. Null Items or a null candidate predicate
		/// returns null. With an empty array, Intersection matches every candidate, because All
		/// over nothing is true, and Union matches none.
		/// </summary>
		protected internal override Predicate<object>? GetPredicate()
		{ 
			var items = Items?.ToArray();
			if (items is null)
				return null;
			var predicate = GetCandidatePredicate();
			if (predicate is null)
				return null;
			var operation = FilterSetOperation;
			return obj => { 
				// Objects that are not TCandidate, null included, are rejected.
				if (obj is not TCandidate)
					return false;
				var candidate = (TCandidate)obj;
				if (operation == Model.Filters.FilterSetOperation.Intersection)
					return items.All(item => predicate(candidate, item));
				return items.Any(item => predicate(candidate, item));
			};
		}

		#endregion

		#region Methods

		/// <summary>
		/// True when the given type can be assigned to TCandidate.
		/// </summary>
		public override bool AffectsType(Type type)
		{
			return typeof(TCandidate).IsAssignableFrom(type);
		}

		#endregion

		#region Properties

		public static readonly DependencyProperty ItemsProperty = DependencyProperty.Register(nameof(Items), typeof(System.Collections.Generic.IEnumerable<TItem>), typeof(MultipleItemsCriterionViewModel<TItem, TCandidate>), new PropertyMetadata(null, ItemsChanged));

		#endregion
	}

	/// <summary>
	/// Criterion with a fixed heading Span and no items.
	/// </summary>
	public abstract class SimpleCriterionViewModel : FilterCriterionViewModel
	{
		#region Construction

		public SimpleCriterionViewModel()
		{ }
		/// <summary>
		/// A null heading gives an empty Span. The parameterless constructor leaves Heading null.
		/// </summary>
		public SimpleCriterionViewModel(UiString heading)
		{ 
			Heading = new Span();
			if (!heading.IsNull)
				Heading.Inlines.Add((string)heading);
		}
		public SimpleCriterionViewModel(Span heading)
		{ 
			Heading = heading;
		}
		#endregion

		#region Interface

		protected Span Heading
		{
			get { return (Span)GetValue(HeadingProperty); }
			set { SetValue(HeadingProperty, value); }
		}


		public override string GetDescriptionText()
		{
			return GetInlineText(Heading);
		}

		#endregion

		#region Properties

		private static readonly DependencyProperty HeadingProperty = DependencyProperty.Register(nameof(Heading), typeof(Span), typeof(SimpleCriterionViewModel), new PropertyMetadata(null));

		#endregion
	}

	/// <summary>
	/// Adapts a typed item predicate to objects. A null item predicate yields null, and objects
	/// that are not TItem, null included, never match.
	/// </summary>
	public abstract class SimpleCriterionViewModel<TItem> : SimpleCriterionViewModel
	{
		#region Construction

		protected SimpleCriterionViewModel()
		{ }

		#endregion

		#region Methods

		protected abstract Predicate<TItem>? GetItemPredicate();

		protected internal override Predicate<object>? GetPredicate()
		{
			var predicate = GetItemPredicate();
			if (predicate is null)
				return null;
			return obj => { 
				if (obj is not TItem)
					return false;
				var item = (TItem)obj;
				return predicate(item);
			};
		}

		#endregion

		#region Methods

		public override bool AffectsType(Type type)
		{
			return typeof(TItem).IsAssignableFrom(type);
		}

		#endregion
	}

	/// <summary>
	/// Free-text criterion. Every change to SearchText requests a refresh, and the search and reset
	/// commands are created once in the constructor.
	/// </summary>
	public abstract class SimpleTextCriterionViewModel : FilterCriterionViewModel
	{
		#region Construction

		public SimpleTextCriterionViewModel()
		{ 
			SearchCommand = new GenericCommand(Search_Execute);
			ResetCommand = new GenericCommand(Reset_Execute);
		}

		#endregion

		#region Interface

		public UiString HintText
		{
			get { return (UiString)GetValue(HintTextProperty); }
			set { SetValue(HintTextProperty, value); }
		}

		public string? SearchText
		{
			get { return (string?)GetValue(SearchTextProperty); }
			set { SetValue(SearchTextProperty, value); }
		}
		
		private static void SearchTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{ 
			((SimpleTextCriterionViewModel)d).SearchTextChanged((string?)e.OldValue, (string?)e.NewValue);
		}
		private void SearchTextChanged(string? oldValue, string? newValue)
		{ 
			RequestRefresh();
		}


		private GenericCommand SearchCommand
		{
			get { return (GenericCommand)GetValue(SearchCommandProperty); }
			set { SetValue(SearchCommandProperty, value); }
		}


		public GenericCommand ResetCommand
		{
			get { return (GenericCommand)GetValue(ResetCommandProperty); }
			set { SetValue(ResetCommandProperty, value); }
		}


		private void Search_Execute()
		{
			RequestRefresh();
		}
		protected virtual void Reset_Execute()
		{
			// Setting SearchText to null fires its change callback, so resetting also requests a
			// refresh.
			SearchText = null;
		}

		/// <summary>
		/// The text is trimmed first, and empty or whitespace-only input returns null. For example,
		/// "  abc " searches for "abc".
		/// </summary>
		protected internal override Predicate<object>? GetPredicate()
		{
			var text = (SearchText ?? string.Empty).Trim();
			if (text.Length == 0)
				return null;
			return GetTextSearchPredicate(text);
		}

		protected abstract Predicate<object> GetTextSearchPredicate(string text);

		/// <summary>
		/// Uses the same trimmed text as the predicate.
		/// </summary>
		public override string GetDescriptionText()
		{
			return (SearchText ?? string.Empty).Trim();
		}

		#endregion

		#region Properties

		public static readonly DependencyProperty HintTextProperty = DependencyProperty.Register(nameof(HintText), typeof(UiString), typeof(SimpleTextCriterionViewModel), new PropertyMetadata(UiString.Null));
		public static readonly DependencyProperty SearchTextProperty = DependencyProperty.Register(nameof(SearchText), typeof(string), typeof(SimpleTextCriterionViewModel), new PropertyMetadata(null, SearchTextChanged));
		private static readonly DependencyProperty SearchCommandProperty = DependencyProperty.Register(nameof(SearchCommand), typeof(GenericCommand), typeof(SimpleTextCriterionViewModel), new PropertyMetadata(null));
		public static readonly DependencyProperty ResetCommandProperty = DependencyProperty.Register(nameof(ResetCommand), typeof(GenericCommand), typeof(SimpleTextCriterionViewModel), new PropertyMetadata(null));

		#endregion
	}

	/// <summary>
	/// Base for single-item criteria that store their rendered text in Text.
	/// </summary>
	public abstract class SingleItemCriterionViewModelBase : ItemsFilterCriterionViewModel
	{
		#region Interface

		protected Span? Text
		{
			get { return (Span?)GetValue(TextProperty); }
			set { SetValue(TextProperty, value); }
		}

		public override string GetDescriptionText()
		{
			return GetInlineText(Text);
		}

		#endregion

		#region Properties

		private static readonly DependencyProperty TextProperty = DependencyProperty.Register(nameof(Text), typeof(Span), typeof(SingleItemCriterionViewModelBase), new PropertyMetadata(null));

		#endregion
	}

	/// <summary>
	/// Adds a heading template whose changes regenerate text, and exposes the item as an object.
	/// </summary>
	public abstract class SingleItemCriterionViewModel : SingleItemCriterionViewModelBase
	{
		#region Construction

		protected SingleItemCriterionViewModel()
		{ }

		#endregion

		#region Interface

		public UiString Heading
		{
			get { return (UiString)GetValue(HeadingProperty); }
			set { SetValue(HeadingProperty, value); }
		}

		private static void HeadingChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((SingleItemCriterionViewModel)d).HeadingChanged((UiString)e.OldValue, (UiString)e.NewValue);
		}
		private void HeadingChanged(UiString oldValue, UiString newValue)
		{
			GenerateText();
		}

		public abstract object? GetItem();

		#endregion

		#region Properties

		public static readonly DependencyProperty HeadingProperty = DependencyProperty.Register(nameof(Heading), typeof(UiString), typeof(SingleItemCriterionViewModel), new PropertyMetadata(UiString.Null, HeadingChanged));

		#endregion
	}

	/// <summary>
	/// Generic single-item criterion. The constructors set the display member before the heading
	/// and the item, and each of those assignments regenerates text.
	/// </summary>
	public abstract class SingleItemCriterionViewModel<TItem, TCandidate> : SingleItemCriterionViewModel
	{
		#region Construction

		public SingleItemCriterionViewModel()
		{
			AutoSetDisplayMember();
		}
		public SingleItemCriterionViewModel(UiString heading)
		{
			AutoSetDisplayMember();
			Heading = heading;
		}
		public SingleItemCriterionViewModel(UiString heading, TItem item)
		{
			AutoSetDisplayMember();
			Heading = heading;
			Item = item;
		}
		private void AutoSetDisplayMember()
		{ 
			if (typeof(Model.CoreModel.Entity).IsAssignableFrom(typeof(TItem)))
				DisplayMember = nameof(Model.CoreModel.Entity.Name);
			else if (typeof(ViewModels.IEntityViewModel).IsAssignableFrom(typeof(TItem)))
				DisplayMember = $"{nameof(ViewModels.IEntityViewModel.Entity)}.{nameof(Model.CoreModel.Entity.Name)}";
		}

		#endregion

		#region Interface

		public TItem? Item
		{
			get { return (TItem?)GetValue(ItemProperty); }
			set { SetValue(ItemProperty, value); }
		}

		private static void ItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{ 
			((SingleItemCriterionViewModel<TItem, TCandidate>)d).ItemChanged((TItem?)e.OldValue, (TItem?)e.NewValue);
		}
		/// <summary>
		/// A new item changes both the rendered text and the filter result, so the text is
		/// regenerated and a refresh is requested.
		/// </summary>
		private void ItemChanged(TItem? oldValue, TItem? newValue)
		{ 
			GenerateText();
			RequestRefresh();
		}
		public override object? GetItem()
		{ 
			return Item;
		}

		/// <summary>
		/// Heading is the template, and its Item element receives the current item's bold display
		/// name.
		/// </summary>
		protected override void GenerateText()
		{
			Text = GenerateTextForSingleItem(Heading, Item);
		}

		protected abstract Predicate<TCandidate>? GetCandidatePredicate();

		/// <summary>
		/// A null candidate predicate returns null. Objects that are not TCandidate, null included,
		/// are rejected before the typed predicate runs.
		/// </summary>
		protected internal override Predicate<object>? GetPredicate()
		{
			var predicate = GetCandidatePredicate();
			if (predicate is null)
				return null;
			return obj => { 
				if (obj is not TCandidate)
					return false;
				var candidate = (TCandidate)obj;
				return predicate(candidate);
			};
		}

		#endregion

		#region Methods

		public override bool AffectsType(Type type)
		{
			return typeof(TCandidate).IsAssignableFrom(type);
		}

		#endregion

		#region Properties

		/// <summary>
		/// Defaults to default(TItem). Changes regenerate text and request a refresh.
		/// </summary>
		public static readonly DependencyProperty ItemProperty = DependencyProperty.Register(nameof(Item), typeof(TItem), typeof(SingleItemCriterionViewModel<TItem, TCandidate>), new PropertyMetadata(default(TItem), ItemChanged));

		#endregion
	}

	#endregion
}
