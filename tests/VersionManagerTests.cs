/*
 * Runs the version manager against real properties files in a temporary folder that Dispose
 * deletes. Because the manager keeps one process-wide instance and its configurations in static
 * fields, every test clears those fields by reflection and sets Configuration before reading
 * Instance. The tests check which entries load, which calls refuse static components, which
 * changes are written back to the dynamic file, and where the two version strings come from.
 */
using System.Reflection;
using Intuit.Jalrato.Foundations.Primary.Config;
using Intuit.Jalrato.Foundations.Primary.VersionManager;
using Intuit.Jalrato.Foundations.Primary.VersionManager.Exceptions;
using Xunit;

namespace Intuit.Jalrato.Foundations.Tests
{
	/// <summary>
	/// The version manager jobs, each on a new configuration folder holding one static
	/// component (this library) and one dynamic component (System.Runtime).
	/// </summary>
	public class VersionManagerTests : IDisposable
	{
		private const string Library = "Intuit.Jalrato.Foundations.Primary.VersionManager";
		/// <summary>
		/// xUnit builds a new class instance for each test, so each test gets its own folder and
		/// files.
		/// </summary>
		private readonly string mFolder = Directory.CreateTempSubdirectory().FullName;

		public VersionManagerTests()
		{
			File.WriteAllText(StaticFile, "Core=" + Library + "\n");
			// Gone is marked UNREGISTERED; the tests expect it left out of the component list but
			// kept as a line in the file.
			File.WriteAllText(DynamicFile, "Extra=System.Runtime\nGone=UNREGISTERED\n");
		}

		public void Dispose()
		{
			Directory.Delete(mFolder, true);
		}

		/// <summary>
		/// Named so that SpcfConfigurationManager, which appends ".properties", reads them as the
		/// configurations SpcfVersionManager-Static and SpcfVersionManager-Dynamic.
		/// </summary>
		private string StaticFile => Path.Combine(mFolder, "SpcfVersionManager-Static.properties");

		private string DynamicFile => Path.Combine(mFolder, "SpcfVersionManager-Dynamic.properties");

		/// <summary>
		/// Forgets the process-wide instance and its configuration.
		/// </summary>
		private static void Reset()
		{
			// Each name must match a private static field exactly: GetField returns null for an
			// unknown name, and SetValue on that null then throws NullReferenceException.
			foreach (string field in new[] { "sSpcfConfigurationManager", "sSpcfVersionManagerInstance", "sStaticSpcfConfiguration", "sDynamicSpcfConfiguration" })
			{
				typeof(SpcfVersionManager).GetField(field, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
			}
		}

		private SpcfVersionManager Start()
		{
			Reset();
			SpcfVersionManager.Configuration = new SpcfConfigurationManager(mFolder);
			return SpcfVersionManager.Instance;
		}

		[Fact]
		public void InstanceBeforeConfigurationThrowsWithTableMessage()
		{
			Reset();
			SpcfVersionManagerNotConfiguredException e = Assert.Throws<SpcfVersionManagerNotConfiguredException>(() => SpcfVersionManager.Instance);
			Assert.StartsWith("The version manager is not configured", e.Message);
		}

		[Fact]
		public void InstanceLoadsStaticAndDynamicButNotUnregistered()
		{
			// Assert.Equal compares in order, so Core is also expected before Extra.
			Assert.Equal(new[] { "Core", "Extra" }, Start().ComponentList);
		}

		[Fact]
		public void RegisterComponentPersistsOnlyWhenAskedAndRefusesBadCalls()
		{
			SpcfVersionManager vm = Start();

			// With false, Local stays in memory only; with true, Saved is appended after the
			// existing lines, as the file check below shows.
			Assert.True(vm.RegisterComponent("Local", "System.Runtime", false));
			Assert.True(vm.RegisterComponent("Saved", Library, true));
			Assert.Equal(new[] { "Core", "Extra", "Local", "Saved" }, vm.ComponentList);
			Assert.Equal(new[] { "Extra=System.Runtime", "Gone=UNREGISTERED", "Saved=" + Library }, File.ReadAllLines(DynamicFile));

			Assert.Throws<SpcfModifyStaticComponentException>(() => vm.RegisterComponent("Core", Library, true));
			Assert.Throws<SpcfInvalidComponentKeyFileException>(() => vm.RegisterComponent("Bad", "a,b", false));
			// Assert.Throws wants this exact type, so a blank name must raise ArgumentException
			// itself, not a subclass of it.
			Assert.Throws<ArgumentException>(() => vm.RegisterComponent(" ", Library, false));
		}

		[Fact]
		public void UpdateComponentRewritesDynamicEntryAndRefusesStatic()
		{
			SpcfVersionManager vm = Start();

			Assert.True(vm.UpdateComponent("Extra", Library));
			Assert.Equal(Library, vm.GetComponentKeyFileName("Extra"));
			Assert.Contains("Extra=" + Library, File.ReadAllLines(DynamicFile));
			Assert.Throws<SpcfModifyStaticComponentException>(() => vm.UpdateComponent("Core", Library));
		}

		[Fact]
		public void UnRegisterComponentMarksDynamicEntryAndRefusesStatic()
		{
			SpcfVersionManager vm = Start();

			Assert.True(vm.UnRegisterComponent("Extra"));
			Assert.Equal(new[] { "Core" }, vm.ComponentList);
			Assert.Contains("Extra=UNREGISTERED", File.ReadAllLines(DynamicFile));
			Assert.Throws<SpcfModifyStaticComponentException>(() => vm.UnRegisterComponent("Core"));
			// Start resets and reloads from the folder, so this shows that the UNREGISTERED mark
			// was written to disk.
			Assert.Equal(new[] { "Core" }, Start().ComponentList);
		}

		[Fact]
		public void GetComponentKeyFileNameGivesRegisteredKeyFile()
		{
			Assert.Equal(Library, Start().GetComponentKeyFileName("Core"));
		}

		[Fact]
		public void VersionsComeFromKeyFileAssembly()
		{
			Assembly runtime = Assembly.Load("System.Runtime");
			string fileVersion = runtime.GetCustomAttribute<AssemblyFileVersionAttribute>().Version;
			string assemblyVersion = runtime.GetName().Version.ToString();
			SpcfVersionManager vm = Start();
			SpcfComponentRegistration registration = SpcfComponentRegistration.CreateInstance("Extra", "System.Runtime");

			// The two strings must differ, or the checks below could not tell the implementation
			// version from the interface version.
			Assert.NotEqual(fileVersion, assemblyVersion);
			Assert.Equal(fileVersion, vm.GetComponentImplementationVersion("Extra"));
			Assert.Equal(assemblyVersion, vm.GetComponentInterfaceVersion("Extra"));
			Assert.Equal(fileVersion, registration.ImplementationVersion);
			Assert.Equal(assemblyVersion, registration.InterfaceVersion);
			Assert.Throws<SpcfInvalidComponentKeyFileException>(() => SpcfComponentRegistration.VerifyComponentKeyFile("a,b"));
			Assert.Throws<SpcfInvalidComponentKeyFileException>(() => SpcfComponentRegistration.VerifyComponentKeyFile("No.Such.Assembly"));
		}
	} // class VersionManagerTests
}
