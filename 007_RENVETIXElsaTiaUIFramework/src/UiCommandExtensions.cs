using System.Windows;
using System.Windows.Data;

namespace RENVETIX.ElsaTia.UI.Framework
{
    /// <summary>
    /// Fluent helpers for building the framework's <see cref="UiCommand"/>s.
    /// </summary>
    internal static class UiCommandExtensions
    {
        /// <summary>
        /// Binds <paramref name="property"/> of the command to <paramref name="sourcePath"/> on the
        /// command itself and returns the command. "CanExecute" names the command's
        /// CanExecute(null), which is followed through CanExecuteChanged.
        /// </summary>
        internal static UiCommand WithBind(this UiCommand self, DependencyProperty property, string sourcePath)
        {
            if (property == UiCommandBase.IsVisibleProperty && sourcePath == nameof(UiCommandBase.CanExecute))
            {
                self.BindIsVisibleToCanExecute();
                return self;
            }

            BindingOperations.SetBinding(self, property, new Binding(sourcePath) { Source = self });
            return self;
        }
    }
}
