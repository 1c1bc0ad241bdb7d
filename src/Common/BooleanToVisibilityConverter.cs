/*
 * Value converters for WPF bindings that turn a Boolean into a Visibility or into a chosen pair of
 * values, and back again. Each Convert checks that the input is a bool, so null or any other type
 * takes the false branch.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace USBConnectorIntegratorETS.Common
{
    /// <summary>
    /// Maps true to True and anything else, including null or a non-bool, to False, so one class
    /// can serve any pair of target values.
    /// </summary>
    internal abstract class BooleanConverter<T> : IValueConverter
    {
        #region CTOR

        public BooleanConverter(T trueValue, T falseValue)
        {
            True = trueValue;
            False = falseValue;
        }

        #endregion

        #region PUBLIC METHODS

        public T True { get; set; }

        public T False { get; set; }

        public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool && (bool) value ? True : False;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Returns true only when the value is a T equal to True under the default comparer;
            // any other input, null included, gives false.
            return value is T && EqualityComparer<T>.Default.Equals((T) value, True);
        }

        #endregion
    }

    internal sealed class BooleanToHiddenConverter : BooleanConverter<Visibility>
    {
        #region CTOR

        /// <summary>
        /// True becomes Hidden and false becomes Visible, so the element keeps its layout space
        /// while hidden.
        /// </summary>
        public BooleanToHiddenConverter() : base(Visibility.Hidden, Visibility.Visible)
        {}

        #endregion
    }

    public sealed class BooleanToVisibilityConverter : IValueConverter
    {
        #region PUBLIC METHODS

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // true gives Visible; false, null or a non-bool gives Collapsed.
            return value is bool && (bool)value ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only Visible maps back to true; Hidden and Collapsed both give false.
            return value is Visibility && (Visibility)value == Visibility.Visible;
        }

        #endregion
    }

    public sealed class NegotiatedBooleanToVisibilityConverter : IValueConverter
    {
        #region PUBLIC METHODS

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The reverse mapping: true gives Collapsed, and false, null or a non-bool gives
            // Visible.
            return value is bool && (bool)value ? Visibility.Collapsed : Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only Collapsed maps back to true, so Hidden and Visible both give false.
            return value is Visibility && (Visibility)value == Visibility.Collapsed;
        }

        #endregion
    }
}
