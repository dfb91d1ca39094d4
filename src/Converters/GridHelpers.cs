/*
 * Attached ColumnWidth property: setting it on a ColumnDefinition, directly or through a binding,
 * rewrites that column's Width as an absolute GridLength.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Layouts;

namespace OTAH_MAUI.Converters
{
    public static class GridHelpers
    {
        public static readonly BindableProperty ColumnWidthProperty =
            BindableProperty.CreateAttached("ColumnWidth", typeof(double), typeof(GridHelpers), 0.0, propertyChanged: OnColumnWidthChanged);

        public static double GetColumnWidth(BindableObject view)
        {
            return (double)view.GetValue(ColumnWidthProperty);
        }

        public static void SetColumnWidth(BindableObject view, double value)
        {
            view.SetValue(ColumnWidthProperty, value);
        }

        /// <summary>
        /// Runs only when the value changes, so the 0.0 default is never applied and setting 0.0 on
        /// a fresh object leaves the column as declared; on any other bindable object the value is
        /// stored but has no effect.
        /// </summary>
        private static void OnColumnWidthChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is ColumnDefinition column && newValue is double width)
            {
                column.Width = new GridLength(width, GridUnitType.Absolute);
            }
        }

    }
}
