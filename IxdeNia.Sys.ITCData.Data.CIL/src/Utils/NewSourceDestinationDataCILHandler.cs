using System.Collections.Generic;

namespace IxdeNia.Sys.ITCData.Data.CIL.Utils
{
    /// <summary>
    /// Permet de créer dynamiquement une nouvelle instance qui sera la destination de fluxData
    /// </summary>
    public delegate L NewSourceDestinationDataCILHandler<L, Item>(NewSourceDestinationDataCILArgs args)
        where L: IList<Item>;
}
