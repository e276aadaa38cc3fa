/*
 * Lets a property grid show an IEnumerable<string> of errors as a count text in its own row and
 * expand it into one read-only child row per error, each named by its 1-based position.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

namespace GALBEVIA.Integrations.BaseLinker.GUI.Controls.PropertyGridExtras.Converters
{
    /// <summary>
    /// Shows a list of error texts in the property grid: their count, expanding to one row each.
    /// </summary>
    public class ErrorListConverter : TypeConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                // A null value or one that is not a string sequence counts as 0 and shows "Brak".
                var count = (value as IEnumerable<string>)?.Count() ?? 0;
                return count == 0 ? "Brak" : $"Liczba błędów: {count}";
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// Without true here the grid would never call GetProperties, and the row could not expand.
        /// </summary>
        public override bool GetPropertiesSupported(ITypeDescriptorContext context) => true;

        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            var errors = (value as IEnumerable<string>)?.ToList() ?? new List<string>();
            // Each child descriptor holds its error text itself, so GetValue ignores the component
            // passed to it.
            return new PropertyDescriptorCollection(errors.Select((e, i) => (PropertyDescriptor)new ErrorDescriptor(i, e)).ToArray());
        }

        private class ErrorDescriptor : PropertyDescriptor
        {
            private readonly string _error;

            /// <summary>
            /// Names run "Błąd 1", "Błąd 2" and so on, from the 0-based index plus one;
            /// ReadOnlyAttribute and IsReadOnly keep the grid from offering an edit.
            /// </summary>
            public ErrorDescriptor(int index, string error) : base($"Błąd {index + 1}", new Attribute[] { new ReadOnlyAttribute(true) })
            {
                _error = error;
            }

            public override Type ComponentType => typeof(IEnumerable<string>);
            public override bool IsReadOnly => true;
            public override Type PropertyType => typeof(string);
            public override bool CanResetValue(object component) => false;
            public override object GetValue(object component) => _error;
            public override void ResetValue(object component) { }
            /// <summary>
            /// Edits have no effect: SetValue and ResetValue do nothing.
            /// </summary>
            public override void SetValue(object component, object value) { }
            public override bool ShouldSerializeValue(object component) => false;
        }
    }
}
