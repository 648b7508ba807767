using System;
using System.Globalization;
using System.Windows.Data;
using JetBrains.Annotations;

namespace RENVETIX.ElsaTia.UI.Converters;

/// <summary>
    /// Provides an instance of the <see cref="IValueConverter"/> from convert and convert back <see cref="System.Func{T, TResult}" />
    /// </summary>
    public class FunctionValueConverter : IValueConverter
    {
        
        /// <summary>
        /// Either delegate may be null. Calling a direction that has no delegate throws
        /// NotImplementedException instead of returning a value.
        /// </summary>
        [CanBeNull]
        public Func<object, Type, object, CultureInfo, object> ConvertFunction {get; set; }
        [CanBeNull]
        public Func<object, Type, object, CultureInfo, object> ConvertBaclFunction { get; set; }

        /// <summary>
        /// Default constructor
        /// </summary>
        public FunctionValueConverter() { }

        /// <summary>
        /// Creates the converter with the convert and convert back <see cref="Func{T1, T2, T3, T4, TResult}"/> for value, target type, parameter and culture.
        /// </summary>
        /// <param name="convertFunction">The convert <see cref="Func{T1, T2, T3, T4, TResult}"/> delegate for value, target type, parameter and culture.</param>
        /// <param name="convertBackFunction">The convert back <see cref="Func{T1, T2, T3, T4, TResult}"/> delegate for value, target type, parameter and culture.</param>
        public FunctionValueConverter([CanBeNull]Func<object, Type, object, CultureInfo, object> convertFunction, 
            [CanBeNull]Func<object, Type, object, CultureInfo, object> convertBackFunction)
        {
            // Both are stored as given, so null is allowed. Either can be replaced later and takes
            // effect on the next conversion.
            ConvertFunction = convertFunction;
            ConvertBaclFunction = convertBackFunction;
        }

        
        /// <summary>
        /// Creates the converter with convert and convert back <see cref="System.Func{T1, TResult}"/> for the converted value.
        /// </summary>
        /// <param name="convertFunction">The convert <see cref="System.Func{T1, TResult}"/> delegate of the converted value.</param>
        /// <param name="convertBackFunction">The convert back <see cref="System.Func{T1, TResult}"/> delegate of the converted value.</param>
        public FunctionValueConverter([CanBeNull]Func<object, object> convertFunction, [CanBeNull] Func<object, object> convertBackFunction)
        {
            // The short delegates ignore target type, parameter and culture. A null argument
            // leaves that direction unset, so it throws when called.
            if( convertFunction != null )
                ConvertFunction = (value, targetType, parameter, culture) => convertFunction(value);
            if( convertBackFunction != null )
                ConvertBaclFunction = (value, targetType, parameter, culture) => convertBackFunction(value);
        }


        /// <summary>
        /// Converts a value.
        /// </summary>
        /// <returns>
        /// A converted value. If the method returns null, the valid null value is used.
        /// </returns>
        /// <param name="value">The value produced by the binding source.</param><param name="targetType">The type of the binding target property.</param><param name="parameter">The converter parameter to use.</param><param name="culture">The culture to use in the converter.</param>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if( ConvertFunction == null )
                throw new NotImplementedException();
            // The delegate's result is returned as is, including null and Binding.DoNothing.
            return ConvertFunction(value, targetType, parameter, culture);
        }

        /// <summary>
        /// Converts a value.
        /// </summary>
        /// <returns>
        /// A converted value. If the method returns null, the valid null value is used.
        /// </returns>
        /// <param name="value">The value that is produced by the binding target.</param><param name="targetType">The type to convert to.</param><param name="parameter">The converter parameter to use.</param><param name="culture">The culture to use in the converter.</param>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if( ConvertBaclFunction == null )
                throw new NotImplementedException();
            return ConvertBaclFunction(value, targetType, parameter, culture);
        }
    }
