/*
 * A command that re-evaluates whether it can execute each time its Subject property changes, for
 * example when a binding given to the constructor updates the Subject. The nested converter
 * gathers MultiBinding values into one array.
 */
namespace RENVETIX.ElsaTia.UI {
	using System;
	using System.Windows;
	using System.Windows.Data;

	public class BindingObserverCommand : ObserverCommand {
		public static readonly DependencyProperty SubjectProperty =
			DependencyProperty.Register(nameof(Subject), typeof(object), typeof(BindingObserverCommand), new PropertyMetadata(null, SubjectChanged));

		public BindingObserverCommand()
		{
		}

		public BindingObserverCommand(BindingBase binding)
			: this(binding, null, null)
		{
		}

		public BindingObserverCommand(BindingBase binding, CanExecuteHandler canExecute, ExecuteHandler execute)
		{
			if (binding != null)
				BindingOperations.SetBinding(this, BindingObserverCommand.SubjectProperty, binding);

			if (execute != null)
				Execute += execute;
			if (canExecute != null)
				CanExecute += canExecute;
		}

		public object Subject {
			get {
				return (this.GetValue(SubjectProperty));
			}
			set {
				this.SetValue(SubjectProperty, value);
			}
		}

		/// <summary>
		/// Every new Subject value raises CanExecuteChanged, so bound controls query CanExecute
		/// again.
		/// </summary>
		private static void SubjectChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((BindingObserverCommand)d).OnCanExecuteChanged();
		}

		public class MultiValueConverter : IMultiValueConverter {
			public static readonly MultiValueConverter Current = new MultiValueConverter();

			public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
			{
				if (values == null)
					return null;
				// Returns a fresh array, so later changes to the array that was passed in do not
				// alter the converted value.
				var valuesCopy = new object[values.Length];
				values.CopyTo(valuesCopy, 0);
				return valuesCopy;
			}

			public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
			{
				// The conversion is one way only.
				throw new NotSupportedException();
			}
		}
	}
}
