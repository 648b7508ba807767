using System.Windows.Data;

namespace RENVETIX.ElsaTia.UI
{
    /// <summary>
    /// Helpers for bindings built in code.
    /// </summary>
    public static class BindingExtensions
    {
        /// <summary>
        /// Passes the binding's value through <paramref name="converter"/>; returns the binding.
        /// </summary>
        public static Binding Wrap(this Binding binding, IValueConverter converter)
        {
            binding.Converter = converter;
            return binding;
        }
    }
}
