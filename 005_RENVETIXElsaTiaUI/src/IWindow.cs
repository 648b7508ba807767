/*
 * Window wrapper with open and close events, a cancelable Closing, and the WPF window.
 */
using System;
using System.ComponentModel;
using System.Windows;

namespace RENVETIX.ElsaTia.UI {
	public interface IWindow : IUiServiceHost {
		void Close();
		event EventHandler Opened;
		event CancelEventHandler Closing;
		event EventHandler Closed;
		Window InternalWindow { get; }
	}
}
