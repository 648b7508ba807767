/*
 * Base for UI commands that adds an IsVisible dependency property, a way for subclasses to raise
 * CanExecuteChanged, and a bridge that reports every dependency property change as a
 * PropertyChanged event by property name.
 */
using System;
using System.Windows;
using System.Windows.Input;

namespace RENVETIX.ElsaTia.UI
{
   public abstract class UiCommandBase : DependencyObject, ICommand, System.ComponentModel.INotifyPropertyChanged
   {
      public abstract bool CanExecute(object parameter);
      public abstract void Execute(object parameter);

      public event EventHandler CanExecuteChanged;
      public static readonly DependencyProperty IsVisibleProperty =
         DependencyProperty.Register("IsVisible", typeof(bool),
         typeof(UiCommandBase), new PropertyMetadata(true));
      public bool IsVisible
      {
         get { return (bool)GetValue(IsVisibleProperty); }
         set { SetValue(IsVisibleProperty, value); }
      }

      /// <summary>
      /// Subscribes to its own CanExecuteChanged and sets IsVisible at once, so visibility follows
      /// CanExecute(null) from then on; each further call adds another subscription.
      /// </summary>
      public void BindIsVisibleToCanExecute()
      {
         CanExecuteChanged += OnCanExecuteChanged;
         IsVisible = CanExecute(null);
      }

      private void OnCanExecuteChanged(object sender, EventArgs e)
      {
         IsVisible = CanExecute(null);
      }

      protected void OnCanExecuteChanged()
      {
         var handler = CanExecuteChanged;
         handler?.Invoke(this, EventArgs.Empty);
      }

      public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

      /// <summary>
      /// The base call comes first so normal dependency property handling still runs; then the
      /// registered name, e.g. "IsVisible", is raised for INotifyPropertyChanged listeners.
      /// </summary>
      protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
      {
         base.OnPropertyChanged(e);
         OnPropertyChanged(e.Property.Name);
      }

      protected void OnPropertyChanged(string propertyName)
      {
         PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
   }
}
