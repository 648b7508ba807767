using System;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using RENVETIX.ElsaTia.BusinessFramework.Text.Surveys;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey;

/// <summary>
/// A text column of the survey grid, whose cells show plain or selectable text
/// according to their presentation, with grid lines drawn around each cell.
/// </summary>
internal sealed class SurveyCellColumn : DataGridTextColumn {
	private const String GridLineBrushKey = "GenericBorderAndSplitterBrush";
	private static readonly Thickness CellLines = new Thickness (0, 0, 1, 1);
	/// <summary>
	/// Cells default to plain text until a column sets their presentation.
	/// </summary>
	internal static readonly DependencyProperty PresentationProperty = DependencyProperty.RegisterAttached ("Presentation", typeof (SurveyCellPresentation), typeof (SurveyCellColumn), new PropertyMetadata (SurveyCellPresentation.NonCodableText));

	private readonly SurveyCellPresentation _columnPresentation;
	private readonly SurveyCellStyles _styles;
	private readonly DataRowView _participantRowView;
	/// <summary>
	/// A column whose cells share one presentation.
	/// </summary>
	internal SurveyCellColumn(SurveyCellPresentation columnPresentation, SurveyCellStyles styles) {
		_columnPresentation = columnPresentation;
		_styles = styles;
	}
	/// <summary>A transposed column, showing one participant's value for each question row.</summary>
	internal SurveyCellColumn(DataRowView participantRowView, SurveyCellStyles styles) : this (SurveyCellPresentation.NonCodableText, styles) {
		_participantRowView = participantRowView;
	}
	internal static SurveyCellPresentation GetPresentation(DependencyObject element) {
		if (element is null) {
			return SurveyCellPresentation.NonCodableText;
		}
		return (SurveyCellPresentation)element.GetValue (PresentationProperty);
	}
	internal static void SetPresentation(DependencyObject element, SurveyCellPresentation value) {
		element.SetValue (PresentationProperty, value);
	}
	/// <summary>
	/// The presentation of this row's cell: the column's own, unless the
	/// row is a question row, which carries its own.
	/// </summary>
	internal SurveyCellPresentation ResolvePresentation(Object dataItem) {
		if (dataItem is ISurveyQuestionRow questionRow) {
			return questionRow.CellPresentation;
		}
		return _columnPresentation;
	}
	protected override FrameworkElement GenerateElement(DataGridCell cell, Object dataItem) {
		SurveyCellPresentation presentation = ResolvePresentation (dataItem);
		FrameworkElement element = GenerateCellElement (cell, dataItem, presentation);
		//A codable presentation holds only for a text box. Any other element
		//falls back to plain text, whatever the column resolved.
		SurveyCellPresentation effective = PresentationOf (element, presentation);
		if (cell is not null) {
			SetPresentation (cell, effective);
			DrawGridLines (cell);
		}
		ApplyStyle (element, _styles?.For (effective));
		return element;
	}
	/// <summary>
	/// Draws the lines to the right of and below the cell.
	/// </summary>
	private static void DrawGridLines(DataGridCell cell) {
		cell.SetResourceReference (Control.BorderBrushProperty, GridLineBrushKey);
		cell.BorderThickness = CellLines;
	}
	private static SurveyCellPresentation PresentationOf(FrameworkElement element, SurveyCellPresentation resolved) {
		if (SurveyCellPresentationRule.IsCodable (resolved) && element is not TextBox) {
			return SurveyCellPresentation.NonCodableText;
		}
		return resolved;
	}
	protected override FrameworkElement GenerateEditingElement(DataGridCell cell, Object dataItem) {
		return GenerateElement (cell, dataItem);
	}
	private FrameworkElement GenerateCellElement(DataGridCell cell, Object dataItem, SurveyCellPresentation presentation) {
		// Only a transposed column over a question row yields this binding; any other case gives
		// null.
		Binding transposed = CreateTransposedCellBinding (dataItem);
		if (!SurveyCellPresentationRule.IsCodable (presentation)) {
			if (transposed is null) {
				return base.GenerateElement (cell, dataItem);
			}
			TextBlock plainText = new TextBlock();
			plainText.SetBinding (TextBlock.TextProperty, transposed);
			return plainText;
		}

		//The transposed binding names its question directly. Every other column
		//pins its own binding to the row; without one, the default element stays.
		Binding binding = transposed ?? CreatePinnedCellBinding (dataItem);
		if (binding is null) {
			return base.GenerateElement (cell, dataItem);
		}
		return CreateSelectableText (binding);
	}
	private Binding CreateTransposedCellBinding(Object dataItem) {
		if (_participantRowView is null || dataItem is not ISurveyQuestionRow questionRow) {
			return null;
		}
		return new Binding (".") {
			Mode = BindingMode.OneWay,
			Source = _participantRowView,
			Converter = SurveyColumnValueConverter.Default,
			ConverterParameter = questionRow.QuestionColumnName
		};
	}
	private Binding CreatePinnedCellBinding(Object dataItem) {
		// Only a Binding can be copied; another kind of binding leaves the default element.
		if (Binding is not Binding existingBinding) {
			return null;
		}
		// The copy takes the row as its source directly, so the text box is bound to its own row
		// regardless of the data context it inherits.
		Binding binding = new Binding (existingBinding.Path.Path) {
			Mode = BindingMode.OneWay,
			Source = dataItem,
			StringFormat = existingBinding.StringFormat,
			Converter = existingBinding.Converter,
			ConverterParameter = existingBinding.ConverterParameter,
			ConverterCulture = existingBinding.ConverterCulture
		};
		return binding;
	}
	//A TextBox rather than a TextBlock, so its text can be selected and copied.
	private static FrameworkElement CreateSelectableText(Binding cellBinding) {
		TextBox textBox = new TextBox {
			IsReadOnly = true,
			IsReadOnlyCaretVisible = true,
			BorderThickness = new Thickness (0),
			TextWrapping = TextWrapping.Wrap,
			VerticalAlignment = VerticalAlignment.Center,
			IsTabStop = true
		};
		textBox.SetBinding (TextBox.TextProperty, cellBinding);
		// An empty menu makes the opening event fire, so the viewer's own menu can replace the
		// text box's default one.
		textBox.ContextMenu = new ContextMenu();
		// Removing before adding keeps each handler attached once.
		textBox.ContextMenuOpening -= OnTextBoxContextMenuOpening;
		textBox.ContextMenuOpening += OnTextBoxContextMenuOpening;
		textBox.PreviewMouseLeftButtonDown -= OnTextBoxPreviewMouseLeftButtonDown;
		textBox.PreviewMouseLeftButtonDown += OnTextBoxPreviewMouseLeftButtonDown;
		textBox.SelectionChanged -= OnTextBoxSelectionChanged;
		textBox.SelectionChanged += OnTextBoxSelectionChanged;
		textBox.LostKeyboardFocus -= OnTextBoxLostKeyboardFocus;
		textBox.LostKeyboardFocus += OnTextBoxLostKeyboardFocus;
		return textBox;
	}
	private static void ApplyStyle(FrameworkElement element, Style style) {
		if (element is null || style is null) {
			return;
		}
		// A style for another element type is skipped rather than applied, since a mismatched
		// style would throw.
		if (style.TargetType?.IsInstanceOfType (element) == true) {
			element.Style = style;
		}
	}
	private static void OnTextBoxSelectionChanged(Object sender, RoutedEventArgs e) {
		TextBox textBox = (TextBox)sender;
		SurveyDocumentViewer viewer = FindVisualParent<SurveyDocumentViewer> (textBox);
		viewer?.NotifyCellSelectionChanged (textBox);
	}
	private static void OnTextBoxLostKeyboardFocus(Object sender, KeyboardFocusChangedEventArgs e) {
		TextBox textBox = (TextBox)sender;
		SurveyDocumentViewer viewer = FindVisualParent<SurveyDocumentViewer> (textBox);
		if (viewer is null) {
			return;
		}
		// Focus lost to nothing, or to the same box, changes no selection.
		if (e.NewFocus is not DependencyObject newFocus || ReferenceEquals (newFocus, textBox)) {
			return;
		}
		// Only focus moving within the same viewer is reported; focus leaving it keeps the last
		// selection.
		if (FindVisualParent<SurveyDocumentViewer> (newFocus) is not SurveyDocumentViewer newFocusViewer || !ReferenceEquals (newFocusViewer, viewer)) {
			return;
		}
		// New focus that is not a text box reports null, clearing the selection.
		viewer.NotifyCellSelectionChanged (e.NewFocus as TextBox);
	}

	private static void OnTextBoxPreviewMouseLeftButtonDown(Object sender, MouseButtonEventArgs e) {
		TextBox textBox = (TextBox)sender;
		DataGridCell cell = FindVisualParent<DataGridCell> (textBox);
		if (cell is null) {
			return;
		}
		DataGridRow row = DataGridRow.GetRowContainingElement (cell);
		if (row is null) {
			return;
		}
		FindVisualParent<SurveyDocumentViewer> (textBox)?.HandleCellClick (row, textBox, e);
	}

	private static void OnTextBoxContextMenuOpening(Object sender, ContextMenuEventArgs e) {
		//A menu opened from the keyboard reports a negative cursor position and
		//is not shown from here.
		e.Handled = true;
		if (e.CursorLeft < 0 || e.CursorTop < 0) {
			return;
		}
		FindVisualParent<SurveyDocumentViewer> ((TextBox)sender)?.ShowCellContextMenu();
	}
	private static T FindVisualParent<T>(DependencyObject element) where T : DependencyObject {
		for (DependencyObject currentParent = element; currentParent is not null; currentParent = VisualTreeHelper.GetParent (currentParent)) {
			if (currentParent is T parent) {
				return parent;
			}
		}
		return null;
	}

}
