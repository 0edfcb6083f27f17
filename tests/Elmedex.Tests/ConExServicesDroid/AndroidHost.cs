using System.Collections.Generic;
using Elmedex.ConEx.Domain.Persistence;
using Elmedex.ConEx.Services.Persistence;
using Xamarin.Forms;

namespace Elmedex.Tests.ConExServicesDroid
{
    /// The Android stand-in is one phone per process: these tests use the activity the app was started in.
    static class AndroidHost
    {
        public static Android.App.Activity Activity
        {
            get
            {
                Jobs.Phone.StartAsync().GetAwaiter().GetResult();
                return Jobs.Phone.Activity;
            }
        }
    }

    /// An empty entity store, the base of the services tests hand in.
    abstract class Store<T> : IPersistenceService<T> where T : class, IEntity, new()
    {
        public ISession Session { get; set; }
        public List<T> GetAll() => new List<T>();
        public T Insert(T item) => item;
        public T Update(T item) => item;
    }
}
