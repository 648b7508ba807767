/*
 * Defines an attached OpenExternal flag for Hyperlink elements. Turning it on subscribes a handler
 * that opens the link's absolute URI through StartExternalApplication, and turning it off removes
 * that handler.
 */
using System;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Navigation;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI
{
	public static class HyperlinkExtension
	{

		static HyperlinkExtension() {
			OpenExternalProperty = DependencyProperty.RegisterAttached("OpenExternal".NlsNeutral(), typeof(bool), typeof(HyperlinkExtension), new UIPropertyMetadata(false, OnOpenExternalChanged));
		}

		public static readonly DependencyProperty OpenExternalProperty;

		public static bool GetOpenExternal(DependencyObject obj) {
			return (bool)obj.GetValue(OpenExternalProperty);
		}
		public static void SetOpenExternal(DependencyObject obj, bool value) {
			obj.SetValue(OpenExternalProperty, value);
		}

		private static void OnOpenExternalChanged(object sender, DependencyPropertyChangedEventArgs args) {
			Hyperlink link = sender as Hyperlink;
			// WPF raises this callback only when the value actually changes, so setting true twice
			// doesn't add the handler twice.
			if ((bool)args.NewValue) {
				link.RequestNavigate += Hyperlink_RequestNavigate;
			} else {
				link.RequestNavigate -= Hyperlink_RequestNavigate;
			}
		}

		private static void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e) {
			StartExternalApplication.OpenFileOrUrl(e.Uri.AbsoluteUri, false);
			// Marking the event handled stops it from routing further up the tree.
			e.Handled = true;
		}

	}
}
