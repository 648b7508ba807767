/*
 * Receives one overlay session's keyboard events (key down and up, lost focus, lost capture) and
 * can cancel that session; it is disposable and raises CleanedUp.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Input;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.Overlay;
using RENVETIX.ElsaTia.UI.Documents.Viewer;

namespace RENVETIX.ElsaTia.UI.Documents.InputOperations {
	public interface IKeyboardOperationsTracker : IDisposable {
		event Action CleanedUp;

		void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs keyboardFocusChangedEventArgs);
		void OnKeyDown(KeyEventArgs keyEventArgs);
		void OnKeyUp(KeyEventArgs keyEventArgs);
		void OnLostKeyboardCapture(KeyboardEventArgs keyEventArgs);

		void CancelSession();
	}
}
