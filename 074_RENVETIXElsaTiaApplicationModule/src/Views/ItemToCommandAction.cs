/*
 * WPF trigger action that runs a bound command when a list view item action fires. It can be
 * limited to items of a given type, and it marks the event handled.
 */
using System;
using System.Windows;
using System.Windows.Input;
using Microsoft.Xaml.Behaviors;
using RENVETIX.ElsaTia.UI.Controls.Lists;

namespace RENVETIX.ElsaTia.ApplicationModules.QueryEditors.Views
{
	internal class ItemToCommandAction : TriggerAction<DependencyObject>
    {
        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.Register(nameof(Command), typeof(ICommand), typeof(ItemToCommandAction), new PropertyMetadata(null));

        public static readonly DependencyProperty ItemTypeProperty =
            DependencyProperty.Register(nameof(ItemType), typeof(Type), typeof(ItemToCommandAction), new PropertyMetadata(null));

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public Type ItemType
        {
            get => (Type)GetValue(ItemTypeProperty);
            set => SetValue(ItemTypeProperty, value);
        }
		
		protected override void Invoke(object parameter)
		{
			if (parameter is not RENVETIX.ElsaTia.UI.Controls.Lists.GenericListView.ItemActionEventArgs interactionArguments)
			{
				return;
			}
			var type = ItemType;
			// A null ItemType accepts every item; an item of another type returns early and leaves
			// the event unhandled for other handlers.
			if (type != null && !type.IsInstanceOfType(interactionArguments.Item)) 
				return; 
			if (Command.CanExecute(null))
			{
				// The command receives a null parameter, not the item.
				Command.Execute(null); 
			}
			// Handled is set even when CanExecute returned false.
			interactionArguments.Handled = true;
		}
    }
}
