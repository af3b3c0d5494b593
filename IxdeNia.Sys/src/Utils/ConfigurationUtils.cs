/*
 * Keeps one configuration manager for the whole process. CurrentConfigManager returns the manager
 * installed through InitConfigManager, or, until one is installed, a default WrapperConfigManager
 * created on first use. Both managers live in static fields shared by all threads, and writes to
 * them lock on one lazily created object. A helper also checks a parameter value against an
 * allowed type.
 */
#region Usings

using System;
using System.Configuration;
using System.Security.Permissions;

using IxdeNia.Sys.Config;

#endregion

namespace IxdeNia.Sys.Utils
{
	///	<since>20070529</since>
	public static class ConfigurationUtils
	{
		#region Champs

		public const string cst_InvalideCaracClassAssembly = " &é~\"#'{([-|è`_\\ç^à@)]°=+}^¨$£¤ù%*µ<>,?;/:!§";

		public const int cst_DefautMinCarac = 1;

		/// <summary>
		/// 0xff is 255.
		/// </summary>
		public const int cst_DefautMaxCarac = 0xff; // (char) 255

		/// <summary>
		/// Combines the two flags, so a property declared with it is both required and a key.
		/// </summary>
		public const ConfigurationPropertyOptions PKeyFind = ConfigurationPropertyOptions.IsRequired | ConfigurationPropertyOptions.IsKey;

		#region private const

		#region STRXXX

		private const string STR_WrapperConfigManager = "wrapperConfigManager";

		private const string STR_TypeInvalideValueTypeValide = "Type invalide value --> {0}, Type Valide --> {1}";

		#endregion

		#endregion

		#endregion

		#region static member

		private static IWrapperConfigManager defautConfigManager;
		private static IWrapperConfigManager actifConfigManager;

		#region internalStaticObjectShync

		private static object internalStaticObjectShync;

		private static object InternalStaticObjectShync
		{
			get
			{
				if (internalStaticObjectShync == null)
				{
					// If two threads race here, only the first object is stored, so every caller
					// locks on the same instance.
					System.Threading.Interlocked.CompareExchange(ref internalStaticObjectShync, new object(), null);
				}
				return internalStaticObjectShync;
			}
		}

		#endregion

		#endregion

		#region Construction

		/// <summary>
		/// Initializes the <see cref="ConfigurationUtils"/> class.
		/// </summary>
		static ConfigurationUtils()
		{
		}

		#endregion

		#region Méthodes

		#region Static

		#region the Config

		#region ConfigManager

		public static IWrapperConfigManager CurrentConfigManager
		{
			get
			{
				// Falls back to the default manager while none has been installed.
				if (actifConfigManager == null)
				{
					return DefautConfigManager;
				}
				return actifConfigManager;
			}
		}

		/// <summary>
		/// Unlike CurrentConfigManager, this returns null when InitConfigManager has not run.
		/// </summary>
		public static IWrapperConfigManager ActifConfigManager
		{
			get
			{
				return actifConfigManager;
			}
		}

		public static IWrapperConfigManager DefautConfigManager
		{
			get
			{
				if (defautConfigManager == null)
				{
					lock (InternalStaticObjectShync)
					{
						defautConfigManager = new WrapperConfigManager();
					}
				}
				return defautConfigManager;
			}
		}

		/// <summary>
		/// Initialises the config manager.
		/// </summary>
		/// <param name="wrapperConfigManager">The wrapper config manager.</param>
		[ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
		public static void InitConfigManager(IWrapperConfigManager wrapperConfigManager)
		{
			if (wrapperConfigManager != null)
			{
				lock (InternalStaticObjectShync)
				{
					actifConfigManager = wrapperConfigManager;
				}
			}
			else
			{
				// A null argument throws and leaves any installed manager in place.
				throw new ITCArgNullException(STR_WrapperConfigManager);
			}
		}

		#endregion

		#endregion

		#endregion

		#region Internal

		internal static void HelperParamValidation(object value, System.Type allowedType)
		{
			// The type must match exactly, so a subclass fails while null passes; for example, a
			// boxed int checked against long throws.
			if ((value != null) && (value.GetType() != allowedType))
			{
				throw new ITCArgumentException(String.Format(STR_TypeInvalideValueTypeValide, value.GetType().FullName, allowedType.FullName), string.Empty);
			}
		}

		#endregion

		#endregion
	}
}
