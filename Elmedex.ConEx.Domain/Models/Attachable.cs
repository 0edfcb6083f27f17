/*
 * Base for models that report changes: SetProperty stores a new value and raises PropertyChanged
 * with the old and new values, and the OnPropertyChanged overloads take a snapshot of the handler
 * before invoking it.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading;
using Elmedex.ConEx.Domain.Extensions;

namespace Elmedex.ConEx.Domain.Models
{
    /// <summary>
    /// hosts property changed event to be used by an attachable class. Inheritance of this model also gives you the `SetProperty` method.
    /// </summary>
    public class Attachable : IAttachable
    {
#pragma warning disable 0067
        public virtual event  PropertyChangedEventHandler PropertyChanged;
#pragma warning restore

        protected virtual bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            // Equal values, compared with the static object.Equals so that nulls are handled,
            // return false and raise no event.
            if (Equals(storage, value))
            {
                return false;
            }

            var oldValue = storage;
            storage = value;
            OnPropertyChanged(new PropertyChangedExtendedEventArgs<T>(propertyName, oldValue, value));

            return true;
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // Volatile.Read takes one snapshot of the handler list, so handlers added or removed
            // on another thread during this call do not change this invocation.
            Volatile.Read(ref PropertyChanged).SafeInvoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            Volatile.Read(ref PropertyChanged).SafeInvoke(this, e);
        }

        public virtual  void Dispose()
        {
            // Clearing the field detaches every subscriber at once.
            PropertyChanged = null;
        }
    }
}
