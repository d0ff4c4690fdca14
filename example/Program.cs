using System;
using Intuit.Jalrato.Foundations.Primary.Config;
using Intuit.Jalrato.Foundations.Primary.VersionManager;

namespace Intuit.Jalrato.Foundations.Example
{
	/// <summary>
	/// Example use of the version manager: Program &lt;configFolder&gt; [&lt;componentName&gt; &lt;keyFile&gt;]
	/// registers the component, if one is given, in the folder's dynamic file, then lists
	/// every registered component with its key file and versions.
	/// </summary>
	public static class Program
	{
		public static int Main(string[] args)
		{
			SpcfVersionManager vm;

			try
			{
				SpcfVersionManager.Configuration = new SpcfConfigurationManager(args[0]);
				vm = SpcfVersionManager.Instance;
				if (args.Length > 2)
				{
					vm.RegisterComponent(args[1], args[2], true);
				}

				foreach (string name in vm.ComponentList)
				{
					Console.WriteLine("{0}: key file {1}, implementation version {2}, interface version {3}", name,
						vm.GetComponentKeyFileName(name), vm.GetComponentImplementationVersion(name), vm.GetComponentInterfaceVersion(name));
				} // foreach component
			}
			catch (Exception e)
			{
				Console.WriteLine("{0}: {1}", e.GetType().FullName, e.Message);
				return 1;
			}
			return 0;
		} // method Main
	} // class Program
}
