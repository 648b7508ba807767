using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Native;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey;

/// <summary>
/// The click gesture behind a surveyed respondent cell.
///
/// A left click places the caret. A repeated click steps one ladder level on;
/// it must be repeated over the same cell and roughly the same spot. Any other
/// click starts over at the cursor.
/// </summary>
internal sealed class SurveyCellClickLadder {
	/// <summary>
	/// Click and spot positions are measured against this element, so the first and later clicks
	/// compare in one coordinate space.
	/// </summary>
	private readonly IInputElement _clickReference;

	private TextBox _cell;
	private string _cellText;
	private SurveyCellSelectionLevel _level;
	private Int32 _anchorIndex;
	private Point _firstClickPoint;
	private Int32 _lastClickTime;
	internal SurveyCellClickLadder (IInputElement clickReference) {
		_clickReference = clickReference;
	}
	/// <summary>Abandons any gesture in progress.</summary>
	internal void Reset() {
		_cell = null;
		_cellText = null;
		_level = SurveyCellSelectionLevel.Cursor;
	}
	/// <summary>Handles a primary mouse press over a respondent cell.</summary>
	internal void HandleCellMouseDown(TextBox cell, MouseButtonEventArgs e) {
		if (cell is null || e is null) {
			return;
		}
		// A click that does not continue the gesture, by cell, text, time or spot, starts a new
		// one at the cursor.
		Point point = e.GetPosition (_clickReference);
		if (!IsContinuationClick (cell, point, e.Timestamp)) {
			Begin (cell, point, e);
			return;
		}

		// The time is refreshed on every continuing click, so each step must follow the previous
		// one within the double-click time, not the first.
		_lastClickTime = e.Timestamp;
		SurveyCellSelection selection = SurveyCellSelectionLadder.Advance (_cellText, _anchorIndex, _level);
		_level = selection.Level;
		if (selection.Level == SurveyCellSelectionLevel.Cursor) {
			//The ladder has come full circle, or the cell has nothing to select.
			//The click starts over at the cursor.
			Begin (cell, point, e);
			return;
		}

		EnsureFocus (cell);
		// Handling the event keeps the text box from moving the caret and undoing the selection
		// just made.
		cell.Select (selection.Start, selection.Length);
		e.Handled = true;
	}
	/// <summary>
	/// Abandons a gesture that a drag selection or a release elsewhere has ended,
	/// so the next click does not join it.
	/// </summary>
	internal void HandleMouseUp(MouseButtonEventArgs e) {
		if (_cell is null || e is null) {
			return;
		}
		// A gesture still at the cursor with a selection means the mouse dragged out a range; the
		// next click must not step on from it.
		if (_level == SurveyCellSelectionLevel.Cursor && _cell.SelectionLength > 0) {
			Reset();
			return;
		}
		if (!IsSameSpot (e.GetPosition (_clickReference))) {
			Reset();
		}
	}
	private void Begin(TextBox cell, Point point, MouseButtonEventArgs e) {
		_cell = cell;
		_cellText = cell.Text;
		_level = SurveyCellSelectionLevel.Cursor;
		_firstClickPoint = point;
		_lastClickTime = e.Timestamp;
		// A click beyond the text may give a negative index; it is clamped to 0.
		_anchorIndex = Math.Max (0, cell.GetCharacterIndexFromPoint (e.GetPosition (cell), true));
		// With Shift held, the event is handled so the text box does not extend its selection; the
		// caret is placed instead.
		if ((Keyboard.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift) {
			EnsureFocus (cell);
			e.Handled = true;
		}
		cell.Select (_anchorIndex, 0);
	}
	private bool IsContinuationClick(TextBox cell, Point point, Int32 timestamp) {
		if (!ReferenceEquals (cell, _cell)) {
			return false;
		}
		// Rows reuse cell elements, so the same text box with other text counts as a different
		// cell.
		if (!String.Equals (_cellText, cell.Text, StringComparison.Ordinal)) {
			//The cell belongs to another row now; the click starts a new one.
			return false;
		}
		if (timestamp - _lastClickTime >= NativeApi.GetDoubleClickTime()) {
			return false;
		}
		return IsSameSpot (point);
	}
	private bool IsSameSpot(Point point) {
		// The system double-click rectangle gives the width and height within which a click counts
		// as the same spot.
		Int32 tolerance = NativeApi.GetSystemMetrics (SystemMetricsIndex.CXDOUBLECLK);
		Int32 height = NativeApi.GetSystemMetrics (SystemMetricsIndex.CYDOUBLECLK);
		return Math.Abs (point.X - _firstClickPoint.X) < tolerance && Math.Abs (point.Y - _firstClickPoint.Y) < height;
	}
	private static void EnsureFocus(TextBox cell) {
		if (!cell.IsKeyboardFocusWithin) {
			cell.Focus();
		}
	}
}
