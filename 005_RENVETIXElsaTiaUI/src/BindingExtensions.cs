using System.Windows.Data;

namespace RENVETIX.ElsaTia.UI
{
    /// <summary>
    /// Fluent helpers for bindings made in code.
    /// </summary>
    public static class BindingExtensions
    {
        /// <summary>
        /// Sets the converter of <paramref name="binding"/> and returns the same binding, so that it
        /// can be handed on in one expression.
        /// </summary>
        public static Binding WithConverter(this Binding binding, IValueConverter converter)
        {
            binding.Converter = converter;
            return binding;
        }
    }
}
