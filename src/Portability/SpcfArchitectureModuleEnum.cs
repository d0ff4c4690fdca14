namespace Intuit.Jalrato.Foundations.Portability
{
	/// <summary>
	/// The architecture modules that raise architecture exceptions.
	/// </summary>
	public class SpcfArchitectureModuleEnum : SpcfIdentifierEnum
	{
		public static readonly SpcfArchitectureModuleEnum VersionManager = new SpcfArchitectureModuleEnum(1);

		private SpcfArchitectureModuleEnum(int id)
			: base(id)
		{
		}
	} // class SpcfArchitectureModuleEnum
}
