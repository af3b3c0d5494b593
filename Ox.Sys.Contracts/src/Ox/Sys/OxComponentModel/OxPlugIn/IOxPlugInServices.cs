namespace Ox.Sys.OxComponentModel.OxPlugIn
{
    using System.Reflection;

    /// <summary>
    /// Gère les services de Plug_In et la creation d'instance plug_in contenu dans une assembly.
    /// </summary>
    public interface IOxPlugInServices
    {
        /// <summary>
        /// Obtient le service de construction des objets IOxCommandIdInfo
        /// </summary>
        IOxFactoryCommandIdInfo FactoryCommandIdInfo { get; }

        /// <summary>
        /// Obtient le service de construction des objets IOxTreeCommandId
        /// </summary>
        IOxFactoryTreeCommandId FactoryTreeCommandId { get; }

        /// <summary>
        /// Obtient le service de construction des objets IOxFactoryCommandId
        /// </summary>
        IOxFactoryCommandId FactoryCommandId { get; }

        /// <summary>
        /// Obtient le service de construction des objets IOxFactoryPlugInActionInfo
        /// </summary>
        IOxFactoryPlugInActionInfo FactoryPlugInActionInfo { get; }

        /// <summary>
        /// Obtient le service de construction des objets IOxFactoryPlugInInfo
        /// </summary>
        IOxFactoryPlugInInfo FactoryPlugInInfo { get; }

        /// <summary>
        /// Obtient le service de construction des objets IOxPlugIn
        /// </summary>
        IOxFactoryPlugIn FactoryPlugIn { get; }

        /// <summary>
        /// Obtient le service de construction des objets IOxPlugInProcessor
        /// </summary>
        IOxFactoryPlugInProcessor FactoryProcessor { get; }

        /// <summary>
        /// Obtient le service de construction des objets IOxPlugInProcessorHandler
        /// </summary>
        IOxFactoryPlugInProcessorHandler FactoryPlugInProcessorHandler { get; }

        /// <summary>
        /// Obtient les informations des plug_in contenus dans une assembly.
        /// </summary>
        /// <param name="plugInAssembly">L'assembly des plug_in.</param>
        /// <returns>Les informations <see cref="IOxPlugInInfo"/>.</returns>
        IOxPlugInInfo[] GetPlugInfo(Assembly plugInAssembly);


        /// <summary>
        /// Obtient le service de validation des types de plug_in.
        /// </summary>
        IOxValidatorPlugInType ValidatorPlugInType { get; }
    }
}
