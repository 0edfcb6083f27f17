using System.Collections.Generic;
using Elmedex.ConEx.Domain.Persistence;
using Elmedex.ConEx.Services.Persistence;
using Xamarin.Forms;
using Xunit;

namespace Elmedex.Tests.Part017
{
    /// The Android stand-in is one phone per process: these tests take turns on it.
    [CollectionDefinition("Android host", DisableParallelization = true)]
    public class AndroidHostCollection
    {
    }

    static class AndroidHost
    {
        static readonly object gate = new object();
        static Android.App.Activity activity;

        /// Starts Xamarin.Forms on the stand-in once, with one activity in front.
        public static Android.App.Activity Activity
        {
            get
            {
                lock (gate)
                {
                    if (activity == null)
                    {
                        activity = new Android.App.Activity();
                        Forms.Init(activity, null);
                    }
                    return activity;
                }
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
