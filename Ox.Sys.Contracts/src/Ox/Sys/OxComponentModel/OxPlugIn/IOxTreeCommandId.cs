namespace Ox.Sys.OxComponentModel.OxPlugIn {
    using IxdeNia.Sys.ITCReflection;
    using IxdeNia.Sys.Interfaces;

    /// <summary>
    /// Les instances IOxTreeCommandId gèrent les relattions hiérarchiques des commandId
    /// </summary>
    public interface IOxTreeCommandId : IITCIdInstance<IOxCommandIdInfo, IOxTreeCommandId>, IITCObject {
        /// <summary>
        /// Obtient l'indication si l'instance est vide.
        /// </summary>
        /// <value><c>true</c> si l'instance est vide et que Root est null .</value>
        bool IsEmpty { get; }
        /// <summary>
        /// Obtient le nombre de IOxCommandIdInfo directement enfant de <c>Root</c>.
        /// </summary>
        /// <value>Le nombre des IOxCommandIdInfo enfant de <c>Root</c>.</value>
        int Count { get; }


        /// <summary>
        /// Obtient le nombre total de noeud.
        /// </summary>
        int TotalNode { get; }
        /// <summary>
        /// Obtient le nombre total de noeud ignoré.
        /// </summary>
        int TotalIgnoredNode { get; }

        /// <summary>
        /// Obtient le nombre des roots.
        /// </summary>
        int TotalNotLinked { get; }

        /// <summary>
        /// Procedure permettant l'ajout d'un noeud.
        /// </summary>
        void AddNode(IOxCommandIdNode node);
        /// <summary>
        /// Procedure permettant l'ajout d'un noeud.
        /// </summary>
        void AddCommandIdInfo(IOxCommandIdInfo commandIdInfo);

        /// <summary>
        /// Procedure permettant l'ajout d'un tableau de IOxCommandIdInfo
        /// </summary>
        /// <param name="commands">le tableau de <see cref="IOxCommandIdInfo"/>
        /// </param>
        void AddCommandIdInfo(IOxCommandIdInfo[] commands);

        /// <summary>
        /// Autorise la gestion des événements
        /// </summary>
        bool EnabledEvents { get; }

        /// <summary>
        /// Obtient les événements de l'arbre.
        /// </summary>
        IOxEventTreeCommandId Events { get; }

        /// <summary>
        /// Obtient les services Tree de plug.
        /// </summary>
        IOxPlugInServices Service { get; }

        /// <summary>
        /// Obtient la racine de l'arbre IOxCommandIdInfo
        /// </summary>
        IOxCommandIdInfo Root { get; }

        /// <summary>
        /// Obtient le plug_in loader associé à <c>Root</c>.
        /// </summary>
        IOxPlugInLoader Loader { get; }

        /// <summary>
        /// Obtient l'élément propriétaire, le container
        /// </summary>
        IOxCommandIdNode OwnerItem { get; }

        /// <summary>
        /// Obtient les éléments hiérarchiques IOxCommandIdNode aplatis.
        /// </summary>
        IOxCommandIdNode[] FlatHierarchical { get; }

        /// <summary>
        /// Obtient les noeuds IOxCommandIdNode.
        /// </summary>
        IOxCommandIdNode[] Nodes { get; }

        /// <summary>
        /// Obtient la liste des enfants non rattachés.
        /// </summary>
        IOxCommandIdNode[] NotLinked { get; }

        /// <summary>
        /// Obtient la liste des enfants ignorés.
        /// </summary>
        IOxCommandIdNode[] IgnoredNodes { get; }
    }
}
