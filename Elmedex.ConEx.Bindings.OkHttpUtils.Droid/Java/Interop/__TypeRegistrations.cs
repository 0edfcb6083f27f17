/*
 * Registers no Java packages or converters with TypeManager; Lookup maps a Java type name to a C#
 * type, giving null when none is mapped.
 */
using System;

namespace Java.Interop {

	internal class __TypeRegistrations {

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
				new string[] {
				},
				new System.Converter<string, System.Type>[] {
				}
			);
		}


		static Type Lookup (string[] mappings, string javaType)
		{
			var mapping	= TypeManager.LookupTypeMapping (mappings, javaType);
			if (mapping == null)
				return null;
			return Type.GetType (mapping);
		}
	}
}
