using System;
using Intuit.Jalrato.Foundations.Portability.Exceptions;
using Intuit.Jalrato.Foundations.Portability.Collections;
using Intuit.Jalrato.Foundations.Portability;
using Intuit.Jalrato.Foundations.PrimarySpecific.VersionManager;
using Intuit.Jalrato.Foundations.Primary.Config;
using Intuit.Jalrato.Foundations.Primary.VersionManager.Exceptions;

namespace Intuit.Jalrato.Foundations.Primary.VersionManager
{
	/// <summary>
	/// JalratoVersionManager is reponsible for tracking version of the components
	/// used by the application. It keeps a list of all the components used and the
	/// file that should be used to access the component version.
	/// Utilities are provided to access component information. The version manager
	/// is initialized with a registration file that contains a list of components and
	/// their key files.
	/// </summary>
	public class SpcfVersionManager
	{
		/// <summary>
		/// Preallocated delegate to the ConfigurationManager
		/// </summary>
		private static SpcfConfigurationManager sSpcfConfigurationManager = null;

		private static volatile SpcfVersionManager sSpcfVersionManagerInstance = null;

		/// <summary>
		/// This is the compnent hash that maps component names to key file
		/// names.
		/// </summary>
		private SpcfHashMap<string, string> mComponentHash;

		/// <summary>
		/// Static component registrations
		/// </summary>
		private static ISpcfImmutableConfiguration sStaticSpcfConfiguration;

		/// <summary>
		/// Dynamic component registrations
		/// </summary>
		private static ISpcfConfiguration sDynamicSpcfConfiguration;

		/// <summary>
		/// string.Copy gives a private string instance to lock on, so code locking on an equal
		/// literal does not share this lock.
		/// </summary>
		private static readonly string SyncObj = string.Copy("SpcfVersionManager-Sync-Object");

		/// <summary>
		/// Marker written into the dynamic configuration for an unregistered component;
		/// RegisterDynamicComponents skips entries holding it.
		/// </summary>
		private static readonly string ComponentUnregistered = string.Copy("UNREGISTERED");

		/// <summary>
		/// Read the static component registrations form the static version file
		/// </summary>
		private void RegisterStaticComponents()
		{
			ISpcfIterator<string> keys;
			string componentName;
			string componentKeyFile;
	
			keys = sStaticSpcfConfiguration.Keys;
			while (keys.HasNext())
			{
				componentName = keys.Next();
				componentKeyFile = sStaticSpcfConfiguration.GetString(componentName) ;
				// Passing false keeps static entries out of the dynamic file; with true,
				// RegisterComponent would throw because the name is static.
				RegisterComponent(componentName, componentKeyFile, false);
			} // while components to process
		} // method RegisterStaticComponents


		/// <summary>
		/// Read the dynamic component registrations that are not marked as unregistered
		/// </summary>
		private void RegisterDynamicComponents()
		{
			ISpcfIterator<string> keys;
			string componentName;
			string componentKeyFile;
	
			keys = sDynamicSpcfConfiguration.Keys;
			while (keys.HasNext())
			{
				componentName = keys.Next();
				componentKeyFile = sDynamicSpcfConfiguration.GetString(componentName) ;
				// A key file value equal to the marker means the component was unregistered and is
				// not loaded; any other value is registered.
				if (!componentKeyFile.Equals(ComponentUnregistered))
				{
					// A dynamic entry whose name is also static reaches UpdateComponent, which
					// throws for static names.
					RegisterComponent(componentName, componentKeyFile, false);
				} // if able to register from key file
			} // while components to process
		} // method RegisterDynamicComponents

		/// <summary>
		/// Default construction for a JalratoVersionManager
		/// </summary>
		SpcfVersionManager()
		{
			// The Configuration setter must run before the first Instance read; without it the
			// static and dynamic configurations are unset.
			if (sSpcfConfigurationManager == null)
			{
				throw new SpcfVersionManagerNotConfiguredException();
			}

			mComponentHash = SpcfFactory.Instance.CreateHashMap<string,string>();
			// Static entries load first, so a dynamic entry with the same name goes down the
			// update path rather than the add path.
			RegisterStaticComponents();
			RegisterDynamicComponents();
		} // constructor

		/// <summary>
		/// Sets the configuration manager and loads the static and dynamic
		/// version configurations from it.
		/// </summary>
		public static SpcfConfigurationManager Configuration
		{
			set {
				sSpcfConfigurationManager = value;
				// Both configurations are reread on every set, but an instance already built keeps
				// the components it loaded.
				sStaticSpcfConfiguration = sSpcfConfigurationManager.GetConfiguration("SpcfVersionManager-Static") ;
				sDynamicSpcfConfiguration = sSpcfConfigurationManager.GetConfiguration("SpcfVersionManager-Dynamic") ;
			}
		}

		/// <summary>
		/// Returns the single instance of JalratoVersionManager, creating it on first use.
		/// </summary>
		public static SpcfVersionManager Instance
		{
			get {
				// Return the instance
				// Double-checked creation: the volatile field lets the unlocked check skip the
				// lock once the instance exists.
				if (sSpcfVersionManagerInstance == null)
				{
					lock (SyncObj)
					{
						if (sSpcfVersionManagerInstance == null)
						{
							sSpcfVersionManagerInstance = new SpcfVersionManager();
						}
					}
				}
				return sSpcfVersionManagerInstance;
			}
		}

		/// <summary>
		/// This method is the externalized means by which the component registration
		/// is kept up to date. The persistRegistration flag is used to indicate whether
		/// this registration should be stored to a more permanent file (the dynamic
		/// version file). Current VM implementation index on component name
		/// </summary>
		public virtual bool RegisterComponent(string componentName, string componentKeyFile, bool persistRegistration)
		{
			bool success = false;
	
			SpcfParamValidator.CheckIsNotNullOrBlankString(componentName, "componentName");
			SpcfParamValidator.CheckIsNotNullOrBlankString(componentKeyFile, "componentKeyFile");
	
			SpcfComponentRegistration.VerifyComponentKeyFile(componentKeyFile);
	
			// Only persisting a static name is refused here; an in-memory registration of a static
			// name that is already present is refused later by UpdateComponent.
			if (persistRegistration && IsStaticEntry(componentName))
			{
				throw new SpcfModifyStaticComponentException();
			}
	
			if (mComponentHash.ContainsKey(componentName) == false)
			{
				// A null result from Add is taken to mean no earlier value was replaced, which
				// counts as success for a new name.
				if (mComponentHash.Add(componentName, componentKeyFile) == null)
				{
					success = true;
				} // if put successfull
			}
			else
			{
				// An existing name is routed to UpdateComponent, which verifies the key file again
				// and may persist the entry if it is dynamic.
				success = UpdateComponent(componentName, componentKeyFile);
			} // if component is not in hash, add it
	
			if (persistRegistration)
			{
				if (success)
				{
					// Written only after the map holds the new key file, because StoreRegistration
					// reads the value back from the map.
					StoreRegistration(componentName);
				} // if success
			} // if persist Registration
			return success;
		} // method RegisterComponent


		/// <summary>
		/// Unregisters an existing component.
		/// </summary>
		/// <returns>True if the unregistration was successfull, false otherwise</returns>
		public virtual bool UnRegisterComponent(string componentName)
		{
			bool success = false;
	
			SpcfParamValidator.CheckIsNotNullOrBlankString(componentName, "componentName");
	
			// Static names are refused before any lookup, even when they are not in the map.
			if (IsStaticEntry(componentName))
			{
				throw new SpcfModifyStaticComponentException();
			}
	
			if (mComponentHash.ContainsKey(componentName))
			{
				if (mComponentHash.Remove(componentName) != null)
				{
					success = true;
				} // if remove succeded
			}
	
			// Only names already in the dynamic file get the marker; a name registered without
			// persisting stays out of the file.
			if (success && IsDynamicEntry(componentName))
			{
				sDynamicSpcfConfiguration.SetString(componentName, ComponentUnregistered) ;
				// The marker stays in the file instead of removing the key, so the entry is not
				// reloaded on the next start.
				sSpcfConfigurationManager.StoreConfiguration("SpcfVersionManager-Dynamic", sDynamicSpcfConfiguration);
			}
	
			return success;
		} // method UnRegisterComponent

	
		/// <summary>
		/// Update registered component with new key file
		/// </summary>
		/// <returns>True if update successful, false otherwise</returns>
		public virtual bool UpdateComponent(string componentName, string componentKeyFile)
		{
			bool success = false;
	
			SpcfParamValidator.CheckIsNotNullOrBlankString(componentName, "componentName");
			SpcfParamValidator.CheckIsNotNullOrBlankString(componentKeyFile, "componentKeyFile");
	
			SpcfComponentRegistration.VerifyComponentKeyFile(componentKeyFile);
	
			if (IsStaticEntry(componentName))
			{
				throw new SpcfModifyStaticComponentException();
			}
	
			if (mComponentHash.ContainsKey(componentName))
			{
				// Add on an existing key is taken to return the replaced value; a non-null result
				// therefore marks a successful replacement.
				if (mComponentHash.Add(componentName, componentKeyFile) != null)
				{
					success = true;
				} // if add succeeded
			}
	
			// Names never persisted stay in memory only; names already in the dynamic file are
			// rewritten with the new key file.
			if (success && IsDynamicEntry(componentName))
			{
				StoreRegistration(componentName);
			} // if success
	
			return success;
		} // method UpdateComponent
		
	
		/// <summary>
		/// This method retrieves the key file name for a component.
		/// </summary>
		public virtual string GetComponentKeyFileName(string componentName)
		{
			SpcfParamValidator.CheckIsNotNullOrBlankString(componentName, "componentName");
			// The value comes straight from the map, so an unregistered name is returned as
			// whatever GetItem yields for a missing key.
			return mComponentHash.GetItem(componentName);
		} // method GetComponentKeyFileName
		
		
		/// <summary>
		/// This method is used to provide an externalized means to retrieve
		/// The implementation version string of a provided component.
		/// </summary>
		public virtual string GetComponentImplementationVersion(string componentName)
		{
			return CreateRegistration(componentName).ImplementationVersion;
		} // method GetComponentImplementationVersion


		/// <summary>
		/// This method is used to provide an externalized means to retrieve
		/// The interface version string of a provided component.
		/// </summary>
		public virtual string GetComponentInterfaceVersion(string componentName)
		{
			return CreateRegistration(componentName).InterfaceVersion;
		} // method GetComponentInterfaceVersion


		/// <summary>
		/// This method stores the registration information stored within
		/// this object and stores it in the secondary version file (the
		/// dynamic version file)
		/// </summary>
		private void StoreRegistration(string componentName)
	
		{
			string componentKeyFile;
	
			if (mComponentHash.ContainsKey(componentName))
			{
				componentKeyFile = GetComponentKeyFileName(componentName);
				sDynamicSpcfConfiguration.SetString(componentName, componentKeyFile);
				sSpcfConfigurationManager.StoreConfiguration("SpcfVersionManager-Dynamic", sDynamicSpcfConfiguration);
			}
			else
			{
				// Reached only if the name is not in the map; both callers add the name to the map
				// before calling.
				throw new SpcfMissingComponentException();
			} // if component has been registered
		} // method StoreRegistration

		/// <summary>
		/// This method returns a JalratoComponentRegistration based on a componentName.
		/// </summary>
		private SpcfComponentRegistration CreateRegistration(string componentName)
	
		{
			SpcfParamValidator.CheckIsNotNullOrBlankString(componentName, "componentName");
	
			string componentKeyFile;
	
			componentKeyFile = mComponentHash.GetItem(componentName);
			// Checking the looked-up value turns an unregistered component name into a parameter
			// error on componentKeyFile.
			SpcfParamValidator.CheckIsNotNullOrBlankString(componentKeyFile, "componentKeyFile");
	
			// The key file is verified both here and again inside Init, so each version query
			// loads the assembly more than once.
			SpcfComponentRegistration.VerifyComponentKeyFile(componentKeyFile);
	
			return SpcfComponentRegistration.CreateInstance(
					componentName, componentKeyFile);
		} // method CreateRegistration


		/// <summary>
		/// This method is used to check on dynamic entries
		/// </summary>
		private bool IsDynamicEntry(string componentName)
		{
			return sDynamicSpcfConfiguration.ContainsKey(componentName);
		} // method IsDynamicEntry

		/// <summary>
		/// This method is used to check on static entries
		/// </summary>
		private bool IsStaticEntry(string componentName)
		{
			return sStaticSpcfConfiguration.ContainsKey(componentName);
		} // method IsStaticEntry


		/// <summary>
		/// This method returns the names of the registered components.
		/// </summary>
		public virtual SpcfCollection<string> ComponentList
		{
			get {
				// The list reflects static and dynamic names that are currently registered, not
				// the unregistered markers.
				return mComponentHash.KeyList;
			}
		} // property ComponentList

	}
}
