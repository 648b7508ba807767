using System;
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Internal
{
	/// <summary>
	/// Backstage tab content that creates its real content (an instance of
	/// <see cref="ContentType"/>) only when it is first loaded, so unopened tabs cost nothing.
	/// </summary>
	public class LazyBackstageControl : ContentControl
	{
		public static readonly DependencyProperty ContentTypeProperty =
			DependencyProperty.Register("ContentType", typeof(Type), typeof(LazyBackstageControl));

		public LazyBackstageControl()
		{
			Loaded += LazyBackstageControl_Loaded;
		}

		/// <summary>
		/// The type of the control created as content on first load.
		/// </summary>
		public Type ContentType
		{
			get { return (Type)GetValue(ContentTypeProperty); }
			set { SetValue(ContentTypeProperty, value); }
		}

		private void LazyBackstageControl_Loaded(object sender, RoutedEventArgs e)
		{
			if (Content == null && ContentType != null)
				Content = Activator.CreateInstance(ContentType);
		}
	}
}
