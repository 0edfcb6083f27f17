/*
 * Live connection contract: asynchronous disconnect, a Disconnected event, property-change
 * notification and disposal.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;

namespace Elmedex.ConEx.Domain.Models.Things
{
    public interface IConnectedThing : IAttachable, INotifyPropertyChanged, IDisposable
    {
        event EventHandler Disconnected;
        Task DisconnectAsync();
    }
}
