/*
 * Exercises the portable hash map, the type name translation, the blank-string check and the
 * properties-file configuration manager. The last of these runs against files in a temporary
 * folder that the finally block deletes.
 */
using Intuit.Jalrato.Foundations.Portability;
using Intuit.Jalrato.Foundations.Portability.Collections;
using Intuit.Jalrato.Foundations.Portability.Exceptions;
using Intuit.Jalrato.Foundations.Primary.Config;
using Xunit;

namespace Intuit.Jalrato.Foundations.Tests
{
	/// <summary>
	/// The rules that the version manager rests on.
	/// </summary>
	public class PortabilityTests
	{
		[Fact]
		public void HashMapReportsReplacedAndRemovedValues()
		{
			SpcfHashMap<string, string> map = SpcfFactory.Instance.CreateHashMap<string, string>();

			Assert.Null(map.Add("a", "1"));
			// Adding an existing key returns the value it replaces, "1", and leaves "2" in the
			// map.
			Assert.Equal("1", map.Add("a", "2"));
			Assert.Equal("2", map.GetItem("a"));
			Assert.Null(map.GetItem("b"));
			Assert.Equal(new[] { "a" }, map.KeyList);
			Assert.Equal("2", map.Remove("a"));
			Assert.Null(map.Remove("a"));
			Assert.False(map.ContainsKey("a"));
		}

		[Fact]
		public void TranslateTypeFullNameDropsComAndCapitalizesNamespace()
		{
			// Traced: "com." is dropped, then intuit, jalrato, foundations, primary and
			// versionManager get capital first letters; the last part already starts with one.
			Assert.Equal("Intuit.Jalrato.Foundations.Primary.VersionManager.SpcfVersionManagerExceptionStrings",
				SpcfPortabilityResolver.TranslateTypeFullName("com.intuit.jalrato.foundations.primary.versionManager.SpcfVersionManagerExceptionStrings"));
		}

		[Fact]
		public void ParamValidatorRefusesNullAndBlank()
		{
			Assert.Throws<ArgumentNullException>("name", () => SpcfParamValidator.CheckIsNotNullOrBlankString(null, "name"));
			// A space and a tab trim to an empty string, so the value counts as blank.
			Assert.Throws<ArgumentException>("name", () => SpcfParamValidator.CheckIsNotNullOrBlankString(" \t", "name"));
			SpcfParamValidator.CheckIsNotNullOrBlankString("x", "name");
		}

		[Fact]
		public void PropertiesFilesSplitAtFirstEqualsAndAbsentFileIsEmpty()
		{
			string folder = Directory.CreateTempSubdirectory().FullName;
			try
			{
				SpcfConfigurationManager manager = new SpcfConfigurationManager(folder);
				// The new folder holds no Absent.properties, so this configuration has no keys.
				Assert.False(manager.GetConfiguration("Absent").Keys.HasNext());

				File.WriteAllText(Path.Combine(folder, "Read.properties"), "Key=Name, Version=1.0.0.0\nno separator\n");
				ISpcfConfiguration configuration = manager.GetConfiguration("Read");
				// Only the first '=' splits the line, so the key is "Key" and the value keeps its
				// own '='.
				Assert.Equal("Name, Version=1.0.0.0", configuration.GetString("Key"));
				Assert.False(configuration.ContainsKey("no separator"));

				configuration.SetString("Other", "x=y");
				manager.StoreConfiguration("Written", configuration);
				// Values are written without escaping, so "x=y" comes back as the line Other=x=y.
				Assert.Equal(new[] { "Key=Name, Version=1.0.0.0", "Other=x=y" }, File.ReadAllLines(Path.Combine(folder, "Written.properties")));
			}
			finally
			{
				Directory.Delete(folder, true);
			}
		}
	} // class PortabilityTests
}
