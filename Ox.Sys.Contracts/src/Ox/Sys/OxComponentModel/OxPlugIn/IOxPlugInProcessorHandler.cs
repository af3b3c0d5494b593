namespace Ox.Sys.OxComponentModel.OxPlugIn
{
    using System;
    using Ox.Sys.OxServices.Contracts;
    using System.ComponentModel;
    using Ox.Sys.OxSecurity;
    using Ox.Sys.OxServices.Scheduling;

    /// <summary>
    /// Delegate IOxPlugInProcessorHandler.
    /// </summary>
    public interface IOxPlugInProcessorHandler : IComponent, ISupportInitialize {
        /// <summary>
        /// Obtient si l'objet est disposed
        /// </summary>
        bool IsDisposed { get; }

        /// <summary>
        /// Initialise le traitement associé à un plug_in.
        /// </summary>
        /// <param name="processor">Objet <see cref="IOxPlugInProcessor"/></param>
        void Initialization(IOxPlugInProcessor processor);
        /// <summary>
        /// Finalise le traitement associé à un plug_in.
        /// </summary>
        /// <param name="processor">Objet <see cref="IOxPlugInProcessor"/></param>
        void Finalization(IOxPlugInProcessor processor);
        /// <summary>
        /// Processing
        /// </summary>
        IResult Processing(IOxPlugInActionInfo action);
    }

}
