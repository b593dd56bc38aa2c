/*
 * Registers no Java packages with TypeManager; Lookup maps a Java type name to a .NET Type.
 */
using System;

namespace Java.Interop {
	internal class __TypeRegistrations {

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
					new string[]{ /* none */},
					new Converter<string, Type> []{
					}
			);
		}

		static System.Type Lookup (string[] mappings, string javaType)
		{
			var type = TypeManager.LookupTypeMapping (mappings, javaType);
			// Null if the name is unmapped or Type.GetType cannot load it.
			return type == null ? null : System.Type.GetType (type);
		}
	}

}
