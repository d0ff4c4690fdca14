using System.Collections.Generic;
using System.IO;
using Intuit.Jalrato.Foundations.Portability.Collections;

namespace Intuit.Jalrato.Foundations.Primary.Config
{
	/// <summary>
	/// Reads and writes the configurations kept in a folder, each in the file
	/// &lt;name&gt;.properties with one key=value a line.
	/// </summary>
	public class SpcfConfigurationManager
	{
		private readonly string mFolder;

		/// <summary>
		/// Creates a manager for the configurations in the folder.
		/// </summary>
		public SpcfConfigurationManager(string folder)
		{
			mFolder = folder;
		}

		/// <summary>
		/// Reads the named configuration; it is empty when its file is absent. Each line is split
		/// at its first '=' only, so a value may hold '='; a line without '=' is passed over.
		/// </summary>
		public ISpcfConfiguration GetConfiguration(string name)
		{
			SpcfConfiguration configuration = new SpcfConfiguration();
			string path = GetPath(name);
			int separator;

			if (File.Exists(path))
			{
				foreach (string line in File.ReadAllLines(path))
				{
					separator = line.IndexOf('=');
					if (separator > 0)
					{
						configuration.SetString(line.Substring(0, separator).Trim(), line.Substring(separator + 1).Trim());
					}
				} // foreach line
			}
			return configuration;
		} // method GetConfiguration

		/// <summary>
		/// Writes every key of the configuration to the named configuration's file.
		/// </summary>
		public void StoreConfiguration(string name, ISpcfImmutableConfiguration configuration)
		{
			List<string> lines = new List<string>();
			ISpcfIterator<string> keys = configuration.Keys;
			string key;

			while (keys.HasNext())
			{
				key = keys.Next();
				lines.Add(key + "=" + configuration.GetString(key));
			} // while keys to write
			File.WriteAllLines(GetPath(name), lines);
		} // method StoreConfiguration

		private string GetPath(string name)
		{
			return Path.Combine(mFolder, name + ".properties");
		} // method GetPath
	} // class SpcfConfigurationManager
}
