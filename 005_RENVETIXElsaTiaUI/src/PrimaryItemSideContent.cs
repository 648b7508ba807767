/*
 * Holds one side panel of a primary item: its title, close-button options, content and a read-only
 * visibility flag driven by Show and Hide. Visibility is coerced to false while Content is null,
 * and clearing Content hides the panel. Shown and Hidden fire from the visibility change callback
 * only when the effective value actually flips. Dependency property changes are re-raised as
 * PropertyChanged. The attached DefaultWidth property defaults to NaN.
 */
using System;
using System.ComponentModel;
using System.Windows;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI {
	public class PrimaryItemSideContent : DependencyObject, INotifyPropertyChanged {
		public PrimaryItemSideContent(PrimaryItem owner)
		{
			Contract.RequiresNotNull(owner, nameof(owner));
			PrimaryItem = owner;
		}

		public PrimaryItem PrimaryItem { get; }

		/// <summary>
		/// Title defaults to UiString.Null, while TooltipCloseButton below defaults to plain null.
		/// </summary>
		public static readonly DependencyProperty TitleProperty= 
			DependencyProperty.Register("Title", typeof(UiString), typeof(PrimaryItemSideContent), new PropertyMetadata(UiString.Null));

		public UiString Title {
			get { return (UiString) GetValue(TitleProperty); }
			set { SetValue(TitleProperty, value); }
		}

		public static readonly DependencyProperty TooltipCloseButtonProperty = 
			DependencyProperty.Register("TooltipCloseButton", typeof (UiString), typeof (PrimaryItemSideContent), new PropertyMetadata(null));

		public UiString TooltipCloseButton {
			get { return (UiString) GetValue(TooltipCloseButtonProperty); }
			set { SetValue(TooltipCloseButtonProperty, value); }
		}

		/// <summary>
		/// The close button is shown unless this is turned off.
		/// </summary>
		public static readonly DependencyProperty ShowCloseButtonProperty =
			DependencyProperty.Register("ShowCloseButton", typeof(bool), typeof(PrimaryItemSideContent), new PropertyMetadata(true));

		public bool ShowCloseButton {
			get { return (bool) GetValue(ShowCloseButtonProperty); }
			set { SetValue(ShowCloseButtonProperty, value); }
		}

		public static readonly DependencyProperty ContentProperty = 
			DependencyProperty.Register("Content", typeof (object), typeof (PrimaryItemSideContent), new PropertyMetadata(null, ContentChanged));

		public object Content {
			get { return GetValue(ContentProperty); }
			set { SetValue(ContentProperty, value); }
		}

		private static void ContentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			((PrimaryItemSideContent) d).ContentChanged(e.OldValue, e.NewValue);
		}

		/// <summary>
		/// Only clearing the content has an effect here. Assigning non-null content does not make
		/// the panel visible; Show still has to be called.
		/// </summary>
		private void ContentChanged(object oldValue, object newValue) {
			if (newValue == null) {
				IsVisible = false;
			}
		}

		/// <summary>
		/// The setter is private and the property is read-only, so only Show, Hide and
		/// ContentChanged change it. Each set passes through CoerceIsVisible.
		/// </summary>
		private static readonly DependencyPropertyKey IsVisiblePropertyKey =
			DependencyProperty.RegisterReadOnly("IsVisible", typeof (bool), typeof (PrimaryItemSideContent), new PropertyMetadata(false, IsVisibleChanged, CoerceIsVisible));

		public static readonly DependencyProperty IsVisibleProperty = IsVisiblePropertyKey.DependencyProperty;

		public bool IsVisible {
			get { return (bool) GetValue(IsVisibleProperty); }
			private set { SetValue(IsVisiblePropertyKey, value); }
		}


		public event EventHandler Shown;
		public event EventHandler Hidden;

		private static void IsVisibleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			((PrimaryItemSideContent) d).IsVisibleChanged((bool) e.OldValue, (bool) e.NewValue);
		}

		/// <summary>
		/// Runs only when the coerced value changes. Calling Show while Content is null leaves the
		/// value false, so no event fires.
		/// </summary>
		private void IsVisibleChanged(bool oldValue, bool newValue) {
			if (newValue)
			{
				Shown?.Invoke(this, EventArgs.Empty);
			}
			else
			{
				Hidden?.Invoke(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// A panel without content can never be visible, whatever value is requested.
		/// </summary>
		private static object CoerceIsVisible(DependencyObject d, object baseValue) {
			if (((PrimaryItemSideContent) d).Content == null) {
				return false;
			}
			return baseValue;
		}

		/// <summary>
		/// Returns the value after coercion. For example, with Content null, IsVisible is set to
		/// true but read back as false, so Show returns false.
		/// </summary>
		public bool Show()
		{
			IsVisible = true;
			return IsVisible;
		}

		public void Hide() {
			IsVisible = false;
		}

		/// <summary>
		/// NaN by default, which marks the width as not set.
		/// </summary>
		public static readonly DependencyProperty DefaultWidthProperty =
			DependencyProperty.RegisterAttached("DefaultWidth".NlsNeutral(), typeof (double), typeof(PrimaryItemSideContent), new PropertyMetadata(Double.NaN));

		public static double GetDefaultWidth(DependencyObject obj) {
			Contract.RequiresNotNull(obj, "obj");
			return (double) obj.GetValue(DefaultWidthProperty);
		}

		public static void SetDefaultWidth(DependencyObject obj, double value) {
			Contract.RequiresNotNull(obj, "obj");
			obj.SetValue(DefaultWidthProperty, value);
		}

		public event PropertyChangedEventHandler PropertyChanged;

		protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e) {
			base.OnPropertyChanged(e);
			OnPropertyChanged(e.Property.Name);
		}

		protected void OnPropertyChanged(string propertyName) {
			var handler =  PropertyChanged;
			handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}

}
