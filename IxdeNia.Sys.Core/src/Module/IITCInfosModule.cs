using System;
using System.Reflection;

using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.ITCReflection;

namespace IxdeNia.Sys.Module {
    #region Enumeration

    /// <summary>
    /// Bit values, so kinds can be tested by mask; Unknow is 0 and matches no bit.
    /// </summary>
    [Serializable]
    public enum ITCDllType {

        /// <summary>
        /// Dll utilisateurs
        /// </summary>
        User = 0x01,

        /// <summary>
        /// Fichiers noyaux de l’application (OxCom.dll, OxViewCom.exe, ...)
        /// </summary>
        Kernel = 0x02,

        /// <summary>
        /// Dll du framework
        /// </summary>
        FrameWork = 0x04,

        /// <summary>
        /// Dll de projet comprenant les contracts pour les remotings.
        /// </summary>
        RemoteContract = 0x08,

        /// <summary>
        /// Dll de projet comprenant les contracts. 
        /// </summary>
        Contract = 0x10,

        /// <summary>
        /// Dll de en tant que driver.
        /// </summary>
        Driver = 0x20,
        /// <summary>
        /// Dll système.
        /// </summary>
        Systeme = 0x40,
        /// <summary>
        /// Dll sans informations de module.
        /// </summary>
        Standard = 0x80,
        /// <summary>
        /// Dll plug-in.
        /// </summary>
        PLUGIN = 0x100,
        /// <summary>
        /// Dll add-on.
        /// </summary>
        ADDON = 0x200,
        /// <summary>
        /// Composant ActiveX.
        /// </summary>
        ACTIVEX = 0x400,
        /// <summary>
        /// Dll de contrôles.
        /// </summary>
        CONTROLE = 0x800,
        /// <summary>
        /// Dll inconnue (mais = à Dll utilisateurs) (initialement UnKnown)
        /// </summary>
        Unknow = 0x00
    }
    
    #endregion

	/// <summary>
	/// Describes a loaded assembly seen as a module, keyed by Guid.
	/// </summary>
	public interface IITCInfosModule : IITCIdInstance<Guid, IITCInfosModule> {

		#region Properties

		/// <summary>
		/// Metadata of the module's assembly.
		/// </summary>
		IITCInfosAssembly InfosAssembly { get; }
		/// <summary>
		/// The module is the assembly itself, not a System.Reflection.Module.
		/// </summary>
		Assembly Module { get; }
		/// <summary>
		/// Tests against this value must use bit masks rather than equality.
		/// </summary>
		ITCDllType DllType { get; }

		/// <summary>
		/// True for user modules; Unknow is treated like User.
		/// </summary>
		bool IsModuleUser { get; }

		#endregion

	}

}	// End IxdeNia.Sys.Module
