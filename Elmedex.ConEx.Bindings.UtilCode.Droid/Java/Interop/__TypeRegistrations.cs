using System;
using Android.Runtime;

namespace Java.Interop {

	/// <summary>
	/// This class is intended to ensure that the following packages are loaded at app startup,
	/// ensuring that all custom <see cref="JniPeerMembers" /> types will be visible via
	/// <see cref="TypeManager.Activate(string,string,System.IntPtr)" />.
	/// </summary>
	internal class __TypeRegistrations {

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
					new string[]{
					},
					new Converter<string, Type> [] {
					}
			);
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			var managedType = TypeManager.LookupTypeMapping (mappings, javaType);
			if (managedType == null) {
				return null;
			}
			return Type.GetType (managedType);
		}
	}
}
