/*
 * Builds do-nothing implementations of any interface through DispatchProxy, keeping the name of
 * each member called.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.ConEx.Domain.ViewModels;
using Elmedex.ConEx.Services.Bootstrapping;
using Elmedex.ConEx.Services.Views;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Elmedex.Tests.ConExServices
{
    /// <summary>Any interface, answering defaults and recording which members were called.</summary>
    public class Recorder<T> : DispatchProxy where T : class
    {
        public List<string> Calls { get; } = new List<string>();

        /// <summary>
        /// Returns the proxy together with its Calls list, since the proxy is typed as T and does
        /// not expose the list.
        /// </summary>
        public static (T Instance, List<string> Calls) Create()
        {
            var proxy = DispatchProxy.Create<T, Recorder<T>>();
            return (proxy, ((Recorder<T>)(object)proxy).Calls);
        }

        protected override object Invoke(MethodInfo targetMethod, object[] args)
        {
            // Calls may come from several threads, hence the lock. Property and event accessors
            // are recorded under their method names, such as get_X.
            lock (Calls) Calls.Add(targetMethod.Name);
            var type = targetMethod.ReturnType;
            // Value types get their default value; void and every reference type, Task included,
            // get null.
            return type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
        }
    }
}
