using IxdeNia.Sys.ComposantModel;
using IxdeNia.Sys.ITCFactoryServices.Interfaces;
using IxdeNia.Sys.Interfaces;
using Ox.Sys.OxSecurity;
using System.Xml.Serialization;

namespace Ox.Sys.OxServices.Contracts
{
    /// <summary>
    /// Provide modules information.
    /// </summary>
    [Rules.OxWSInfos(0, Name = "OxServiceBalanceServices", AllAccess = true, Public = false)]
    public interface IOxModuleInfoServices : IOxService
    {
        /// <summary>
        /// FunctionId : 230010
        /// Return all modules from account.
        /// </summary>
        [Rules.OxWSMethodInfos(230010, 0, Name = "ModulesGet", AllAccess = true, Public = false)]
        IOxAccountModules ModulesGet(IWSIdentity identity);
    }

    /// <summary>
    /// Represent informations about Module.
    /// </summary>
    [XmlRoot("ModuleInfo")]
    public interface IOxModuleInfo : System.IDisposable, IxdeNia.Sys.Interfaces.IITCloneable<IOxModuleInfo>, System.ICloneable
    {
        /// <summary>
        /// Represent module code.
        /// </summary>
        string Code { get; }

        /// <summary>
        /// copyId decides whether the copy keeps the source's id.
        /// </summary>
        IOxModuleInfo Copy(bool copyId);
        /// <summary>
        /// The new keyword hides an inherited Clone member that shares this name.
        /// </summary>
        new object Clone(bool copyId);
    }
}
