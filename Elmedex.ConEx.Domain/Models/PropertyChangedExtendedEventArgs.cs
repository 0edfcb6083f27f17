/*
 * Property-change notice that also carries the value the property held before and the one it
 * holds now.
 */
using System.ComponentModel;

namespace Elmedex.ConEx.Domain.Models
{
    public class PropertyChangedExtendedEventArgs<T> : PropertyChangedEventArgs
    {
        public T OldValue { get; }
        public T NewValue { get; }

        public PropertyChangedExtendedEventArgs(string propertyName, T oldValue, T newValue) : base(propertyName)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }
    }
}
