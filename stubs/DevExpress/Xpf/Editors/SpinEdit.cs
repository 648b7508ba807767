// Stand-in for the WPF editors (DevExpress.Xpf.Editors): SpinEdit, a number box, here a plain WPF
// text box whose text shows its value, with the value's dependency properties and change event.
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.Editors
{
	/// <summary>The arguments of a change of an editor's value.</summary>
	public class EditValueChangedEventArgs : RoutedEventArgs
	{
		/// <summary>Makes the arguments.</summary>
		public EditValueChangedEventArgs(RoutedEvent routedEvent, object oldValue, object newValue)
			: base(routedEvent)
		{
			OldValue = oldValue;
			NewValue = newValue;
		}

		/// <summary>The value before the change.</summary>
		public object OldValue { get; }

		/// <summary>The value after the change.</summary>
		public object NewValue { get; }
	}

	/// <summary>Handles a change of an editor's value.</summary>
	public delegate void EditValueChangedEventHandler(object sender, EditValueChangedEventArgs e);

	/// <summary>
	/// A number box: its <see cref="Value"/> (and <see cref="EditValue"/>, the same number as an
	/// object) shows as its text; typing a number sets it.
	/// </summary>
	public class SpinEdit : TextBox
	{
		/// <summary>Identifies <see cref="EditValue"/>.</summary>
		public static readonly DependencyProperty EditValueProperty =
			DependencyProperty.Register(nameof(EditValue), typeof(object), typeof(SpinEdit),
				new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnEditValueChanged));

		/// <summary>Identifies <see cref="Value"/>.</summary>
		public static readonly DependencyProperty ValueProperty =
			DependencyProperty.Register(nameof(Value), typeof(decimal), typeof(SpinEdit),
				new FrameworkPropertyMetadata(0m, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged));

		/// <summary>Identifies <see cref="EditValueChanged"/>.</summary>
		public static readonly RoutedEvent EditValueChangedEvent =
			EventManager.RegisterRoutedEvent(nameof(EditValueChanged), RoutingStrategy.Bubble, typeof(EditValueChangedEventHandler), typeof(SpinEdit));

		private bool updating;

		/// <summary>The value, as an object.</summary>
		public object EditValue { get => GetValue(EditValueProperty); set => SetValue(EditValueProperty, value); }

		/// <summary>The value.</summary>
		public decimal Value { get => (decimal)GetValue(ValueProperty); set => SetValue(ValueProperty, value); }

		/// <summary>The smallest value.</summary>
		public decimal? MinValue { get; set; }

		/// <summary>The largest value.</summary>
		public decimal? MaxValue { get; set; }

		/// <summary>Raised when the value changes.</summary>
		public event EditValueChangedEventHandler EditValueChanged
		{
			add => AddHandler(EditValueChangedEvent, value);
			remove => RemoveHandler(EditValueChangedEvent, value);
		}

		private static void OnEditValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var edit = (SpinEdit)d;
			if (edit.updating) return;
			edit.updating = true;
			try
			{
				if (e.NewValue != null && decimal.TryParse(Convert.ToString(e.NewValue, CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out var number))
					edit.Value = number;
				edit.Text = Convert.ToString(e.NewValue, CultureInfo.CurrentCulture);
			}
			finally
			{
				edit.updating = false;
			}
			edit.RaiseEvent(new EditValueChangedEventArgs(EditValueChangedEvent, e.OldValue, e.NewValue));
		}

		private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var edit = (SpinEdit)d;
			if (edit.updating) return;
			edit.EditValue = e.NewValue;
		}

		/// <summary>Takes a typed number as the value.</summary>
		protected override void OnTextChanged(TextChangedEventArgs e)
		{
			base.OnTextChanged(e);
			if (updating) return;
			if (decimal.TryParse(Text, NumberStyles.Any, CultureInfo.CurrentCulture, out var number))
			{
				if (MinValue.HasValue && number < MinValue.Value) number = MinValue.Value;
				if (MaxValue.HasValue && number > MaxValue.Value) number = MaxValue.Value;
				updating = true;
				try { Value = number; }
				finally { updating = false; }
				EditValue = number;
			}
		}
	}
}
