/*
 * Checks, for each version manager exception type, that its parameterless constructor yields the
 * expected message, and that a copy rebuilt through GetObjectData and the serialization
 * constructor yields the same one.
 */
using System.Runtime.Serialization;
using Intuit.Jalrato.Foundations.Primary.VersionManager.Exceptions;
using Xunit;

namespace Intuit.Jalrato.Foundations.Tests
{
	public class ExceptionTests
	{
		[Theory]
		[InlineData(typeof(SpcfInvalidComponentKeyFileException), "The component key file cannot be loaded as an assembly.")]
		[InlineData(typeof(SpcfModifyStaticComponentException), "A statically registered component cannot be modified or unregistered.")]
		[InlineData(typeof(SpcfMissingComponentException), "The component is not registered.")]
		[InlineData(typeof(SpcfVersionManagerNotConfiguredException), "The version manager is not configured: set SpcfVersionManager.Configuration before reading Instance.")]
		public void DefaultMessageComesFromTableAndSurvivesSerialization(Type type, string message)
		{
			Exception e = (Exception)Activator.CreateInstance(type);
			SerializationInfo info = new SerializationInfo(type, new FormatterConverter());

			e.GetObjectData(info, new StreamingContext());
			// Passing a SerializationInfo and a StreamingContext makes Activator pick the
			// two-argument constructor, the one that rebuilds an exception from serialized data.
			Exception copy = (Exception)Activator.CreateInstance(type, info, new StreamingContext());

			Assert.Equal(message, e.Message);
			Assert.Equal(message, copy.Message);
		}
	} // class ExceptionTests
}
