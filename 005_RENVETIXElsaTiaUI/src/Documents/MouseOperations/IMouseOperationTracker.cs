/*
 * Follows one mouse operation from mouse down through moves to mouse up or lost capture, gives the
 * cursor to show, and raises Disposed.
 */
using System;
using System.Windows;
using System.Windows.Input;

namespace RENVETIX.ElsaTia.UI.Documents.MouseOperations {
	public interface IMouseOperationTracker : IDisposable {
		Cursor Cursor { get; }
		Point MouseDownPosition { get; }

		void OnMouseDown(MouseButtonEventArgs e);
		/// <summary>
		/// Lets a caller start the operation without a MouseButtonEventArgs.
		/// </summary>
		void OnMouseDown(bool isLeftMouseButtonDown, Point mousePosition);
		void OnMouseMove(MouseEventArgs e);
		void OnMouseUp(MouseButtonEventArgs e);
		void OnLostMouseCapture(MouseEventArgs e);
		void OnKeyDown(KeyEventArgs e);

		event Action Disposed;
	}
}
