using System.Reflection;
using System.Resources;

namespace Intuit.Jalrato.Foundations.Portability.Resources
{
	/// <summary>
	/// Reads strings from the resources embedded in an assembly.
	/// </summary>
	public class SpcfResourceManager
	{
		private readonly ResourceManager mResourceManager;

		private SpcfResourceManager(ResourceManager resourceManager)
		{
			mResourceManager = resourceManager;
		}

		/// <summary>
		/// Loads the assembly and opens the resources named baseName in it.
		/// </summary>
		public static SpcfResourceManager CreateInstance(string baseName, string assemblyFullName)
		{
			Assembly assembly = Assembly.Load(assemblyFullName);

			return new SpcfResourceManager(new ResourceManager(baseName, assembly));
		} // method CreateInstance

		/// <summary>
		/// The string stored under the key.
		/// </summary>
		public string GetString(string key)
		{
			return mResourceManager.GetString(key);
		} // method GetString
	} // class SpcfResourceManager
}
