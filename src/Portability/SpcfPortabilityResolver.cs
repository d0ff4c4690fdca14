using System;

namespace Intuit.Jalrato.Foundations.Portability
{
	/// <summary>
	/// Resolves the portable type names used across platforms to the names of this platform.
	/// </summary>
	public static class SpcfPortabilityResolver
	{
		/// <summary>
		/// Leading namespace part of portable type names that has no counterpart here.
		/// </summary>
		private const string PortablePrefix = "com.";

		/// <summary>
		/// Turns a portable dotted type name, such as "com.intuit.jalrato.foundations.primary.versionManager.Name",
		/// into the .NET full name: the leading "com." goes and each namespace part starts with a capital.
		/// </summary>
		public static string TranslateTypeFullName(string portableTypeFullName)
		{
			string name = portableTypeFullName;
			string[] parts;

			if (name.StartsWith(PortablePrefix, StringComparison.Ordinal))
			{
				name = name.Substring(PortablePrefix.Length);
			}

			parts = name.Split('.');
			for (int i = 0; i < parts.Length; i++)
			{
				if (parts[i].Length > 0)
				{
					parts[i] = char.ToUpperInvariant(parts[i][0]) + parts[i].Substring(1);
				}
			} // for each name part
			return string.Join(".", parts);
		} // method TranslateTypeFullName
	} // class SpcfPortabilityResolver
}
