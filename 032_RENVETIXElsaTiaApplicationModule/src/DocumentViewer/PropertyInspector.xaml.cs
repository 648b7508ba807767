/*
 * A labelled, read-only value row with an optional button. The value is either fixed text or a
 * one-way binding built from TextPath and StringFormat against the inherited DataContext. Changing
 * either property rebuilds the binding, and UpdateBindings lets a polling parent refresh it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.DocumentViewer
{
	/// <summary>
	/// Interaction logic for PropertyInspector.xaml
	/// </summary>
	public partial class PropertyInspector : UserControl
	{
		string _TextPath;
		string _StringFormat;

		public PropertyInspector()
		{
			this.InitializeComponent();
		}

		public string Heading
		{
			set {HeadingControl.Text = value;}
			get {return HeadingControl.Text;}
		}

		public string TextPath
		{
			set
			{
				if (_TextPath == value)
				{
					return;
				}
				_TextPath = value;

				SetTextBinding();
			}
			get {return _TextPath;}
		}

		void SetTextBinding()
		{
			if (TextPath == null)
			{
				BindingOperations.ClearBinding(ValueControl, TextBlock.TextProperty);
				return;
			}
			string stringFormat = StringFormat;
			// A bare format is wrapped into a composite one: "F2" becomes "{0:F2}", while "{0} ms"
			// is used unchanged.
			if (string.IsNullOrEmpty(stringFormat) == false && stringFormat.Contains("{") == false)
			{
				stringFormat = "{0:" + stringFormat + "}";
			}
			Binding binding = new Binding(TextPath);
			binding.Mode = BindingMode.OneWay;
			binding.StringFormat = stringFormat;
			BindingOperations.SetBinding(ValueControl, TextBlock.TextProperty, binding);
		}

		public string StringFormat
		{
			set
			{
				if (_StringFormat == value)
				{
					return;
				}
				_StringFormat = value;

				SetTextBinding();
			}
			get {return _StringFormat;}
		}

		public string Text
		{
			set
			{
				BindingOperations.ClearBinding(ValueControl, TextBlock.TextProperty);
				// The field is cleared directly, bypassing the TextPath setter, so no binding is
				// rebuilt here; a later TextPath, even the old value, binds again.
				_TextPath = null;
				ValueControl.Text = value;
			}
			get {return ValueControl.Text;}
		}

		public event RoutedEventHandler Click;

		public string ButtonText
		{
			set
			{
				// A null caption hides the button entirely.
				if (value == null)
				{
					ButtonControl.Content = null;
					ButtonControl.Visibility = Visibility.Collapsed;
				}
				else
				{
					ButtonControl.Content = value;
					ButtonControl.Visibility = Visibility.Visible;
				}
			}
			get {return ButtonControl.Content as string;}
		}

		void ButtonControl_Click(object sender, RoutedEventArgs e)
		{
			Click?.Invoke(this, e);
		}

		internal void UpdateBindings()
		{
			// Without a binding the expression is null and there is nothing to refresh.
			BindingExpression be = ValueControl.GetBindingExpression(TextBlock.TextProperty);
			be?.UpdateTarget();
		}
	}
}
