/*
 * Registers an empty list of Java packages with TypeManager, and gives a helper that maps a Java
 * type name to a managed Type, returning null when no mapping exists.
 */
using System;

namespace Java.Interop
{
	internal class __TypeRegistrations {
		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (new string [0], new Converter<string, Type> [0]);
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			string managedTypeName = TypeManager.LookupTypeMapping (mappings, javaType);
			if (managedTypeName == null)
				return null;
			return Type.GetType (managedTypeName);
		}
	}
}
