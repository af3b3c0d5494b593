/*
 * Internal contract exposing the root map class behind a data table.
 */
namespace IxdeNia.Sys.ITCData.Data.Query
{
    using IxdeNia.Sys.ITCData.Data.Classes;

    internal interface IITCDataTable
    {
        ITCMapClasse RootMapClasse { get; }
    }
}
