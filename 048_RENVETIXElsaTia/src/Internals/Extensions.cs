/*
 * Keyboard shortcut helpers that attach a key binding to a UI element.
 */
using System;
using System.Windows;
using System.Windows.Input;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.Internals
{
    internal static class Extensions
    {
        /// <summary>
        /// All overloads lead to the last one: a missing modifier becomes ModifierKeys.None and an
        /// Action is wrapped in a GenericCommand.
        /// </summary>
        public static void BindKey(this UIElement self, Key key, Action action)
        {
            self.BindKey(key, ModifierKeys.None, action);
        }

        public static void BindKey(this UIElement self, Key key, ModifierKeys modifiers, Action action)
        {
            self.BindKey(key, modifiers, new GenericCommand(action));
        }

        public static void BindKey(this UIElement self, Key key, ICommand command)
        {
            self.BindKey(key, ModifierKeys.None, command);
        }

        public static void BindKey(this UIElement self, Key key, ModifierKeys modifiers, ICommand command)
        {
            // Every call adds a new KeyBinding; bindings that already exist are left in place.
            self.InputBindings.Add(new KeyBinding(command, key, modifiers));
        }
    }
}
