/*
 * Property that updates itself from a key/value dictionary; the meaning of Update's bool result is
 * left to implementers.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Elmedex.ConEx.Domain.Models.Things
{
    public interface IShadowProperty : IAttachable, INotifyPropertyChanged
    {
        bool Update(IDictionary<string, object> dict);
    }
}
