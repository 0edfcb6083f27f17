// Stands in for the Android host runtime: Java.Interop's TypeManager (Java-to-managed type maps)
// and EventHelper (the listener bookkeeping of generated C# events).
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Java.Interop
{
	public static class TypeManager
	{
		static readonly List<(string [] Packages, Converter<string, Type> [] Lookups)> packages = new List<(string [], Converter<string, Type> [])> ();

		public static void RegisterPackages (string [] packages, Converter<string, Type> [] lookups)
		{
			lock (TypeManager.packages)
				TypeManager.packages.Add ((packages, lookups));
		}

		// mappings hold "java/name:Managed.Type, Assembly" pairs.
		public static string LookupTypeMapping (string [] mappings, string javaType)
		{
			// Scans the mappings in order, so unsorted arrays still match, unlike Mono.Android's
			// binary search, which needs them sorted.
			foreach (var m in mappings) {
				int colon = m.IndexOf (':');
				if (colon > 0 && m.Substring (0, colon) == javaType)
					return m.Substring (colon + 1);
			}
			return null;
		}
	}

	public static class EventHelper
	{
		public static void AddEventHandler<TInterface, TImplementor> (ref WeakReference implementor, Func<TImplementor> creator, Action<TInterface> setListener, Action<TImplementor> add)
			where TImplementor : Java.Lang.Object, TInterface
		{
			TImplementor impl = null;
			if (implementor == null || (impl = implementor.Target as TImplementor) == null) {
				impl = creator ();
				implementor = new WeakReference (impl, true);
				setListener (impl);
			}
			add (impl);
		}

		public static void RemoveEventHandler<TInterface, TImplementor> (ref WeakReference implementor, Func<TImplementor, bool> empty, Action<TInterface> unsetListener, Action<TImplementor> remove)
			where TImplementor : Java.Lang.Object, TInterface
		{
			var impl = implementor?.Target as TImplementor;
			if (impl == null)
				return;
			remove (impl);
			if (empty (impl)) {
				unsetListener (default);
				implementor = null;
				impl.Dispose ();
			}
		}
	}
}
