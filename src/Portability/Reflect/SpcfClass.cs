using System;
using System.Reflection;

namespace Intuit.Jalrato.Foundations.Portability.Reflect
{
	/// <summary>
	/// Reflection helpers.
	/// </summary>
	public static class SpcfClass
	{
		/// <summary>
		/// Makes the full name of the assembly with the given simple name and the version,
		/// culture and public key token of the assembly that defines the given type.
		/// </summary>
		public static string CreateAssemblyFullName(string assemblyName, Type type)
		{
			AssemblyName typeAssemblyName = type.Assembly.GetName();
			AssemblyName fullName = new AssemblyName(assemblyName);

			fullName.Version = typeAssemblyName.Version;
			fullName.CultureInfo = typeAssemblyName.CultureInfo;
			fullName.SetPublicKeyToken(typeAssemblyName.GetPublicKeyToken());
			return fullName.FullName;
		} // method CreateAssemblyFullName
	} // class SpcfClass
}
