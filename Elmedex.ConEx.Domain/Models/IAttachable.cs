/*
 * Object that others attach to through property-change notification and that can be disposed,
 * which detaches them.
 */
using System;
using System.ComponentModel;

namespace Elmedex.ConEx.Domain.Models
{
    public interface IAttachable : INotifyPropertyChanged, IDisposable
    {
    }
}
