namespace Ox.Sys.OxComponentModel.OxPlugIn {
    using Ox.Sys.OxServices.Contracts;
    using IxdeNia.Sys.Interfaces;
    using IxdeNia.Sys.ITCReflection;
    using System.ComponentModel;
    
    /// <summary>
    /// Interface d'un processeur de plug_in.
    /// </summary>
    public interface IOxPlugInProcessor 
        : IITCIdInstance<IOxPlugIn, IOxPlugInProcessor>, IOxAppDomainComponent, IOxEventPlugIn {
        ///<summary>
        ///Obtient la cible du plug_in
        ///</summary>
        IComponent Target { get; }

        ///<summary>
        ///calcul le résultat  du traitement obtenu
        ///</summary>
        IResult Processing(IOxPlugInActionInfo action);
    }



}
