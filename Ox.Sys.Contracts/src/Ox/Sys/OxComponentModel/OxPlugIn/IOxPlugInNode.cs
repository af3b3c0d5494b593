namespace Ox.Sys.OxComponentModel.OxPlugIn {
    using IxdeNia.Sys.ITCReflection;
    using IxdeNia.Sys.Interfaces;
    using Ox.Sys.OxServices.Contracts;

    /// <summary>
    /// Interface d'un élément de plug_in
    /// </summary>
    public interface IOxPlugInNode : IOxCommandIdNode {
        /// <summary>
        /// Obtient la représentation du plug_in associé.
        /// </summary>
        /// <value>La <see cref="IOxPlugInInfo"/>.</value>
        IOxPlugInInfo PlugInInfo { get; }

        /// <summary>
        /// Obtient la liste des <c>actions IOxPlugInActionNode</c> associé. 
        /// </summary>
        /// <value>Les actions <see cref="IOxPlugInActionNode"/> de l'actuel plug-in.</value>
        IOxPlugInActionNode[] ActionNode { get; }

        /// <summary>
        /// Obtient les éléments <c>IOxCommandIdNode</c> ignorés.
        /// </summary>
        /// <value>Les éléments <see cref="IOxCommandIdNode"/> qui sont ignorés.</value>
        IOxCommandIdNode[] IgnoredNodes { get; }

        /// <summary>
        /// Obtient l'état de disponibilité du plug_in.
        /// </summary>
        bool Enabled { get; }

        /// <summary>
        /// Processing personalization
        /// </summary>
        IResult Processing(IOxPlugInActionInfo action);
        /// <summary>
        /// Overload of Processing taking an action node instead of an action description, such as
        /// one of the entries of ActionNode. Both overloads return an IResult, so callers check
        /// IsError or IsOk on the result for the outcome.
        /// </summary>
        IResult Processing(IOxPlugInActionNode action);
    }


}
