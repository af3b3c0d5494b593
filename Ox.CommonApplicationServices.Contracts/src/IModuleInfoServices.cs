using This = Ox.CommonApplicationServices.Contracts;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Contracts.Rules;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxSecurity;

namespace Ox.CommonApplicationServices.Contracts
{
    /// <summary>
    /// Service that gives information about the modules granted to an account.
    /// </summary>
    [OxWSInfos(0, Name = "ModuleInfoServices",
        AllAccess = true,
        Public = true
        )]
    public interface IModuleInfoServices : Ox.Sys.OxServices.Contracts.IOxService
    {
        /// <summary>
        /// Method to get the currently granted modules to an account 
        /// </summary>
        /// <param name="identity"> The account </param>
        /// <returns> An IOxWS adapter whose OutputData is of type IOxAccountModules </returns>
        [OxWSMethodInfos(200310, 0, Name = "ModulesGet",
            AllAccess = true,
            Public = true)]
        IDataResult<IOxAccountModules> ModulesGet(IWSIdentity identity);
    }
}
