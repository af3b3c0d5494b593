/*
 * Sort entry: a member name with ascending, descending or default order.
 */
namespace IxdeNia.Sys.ITCData.Data.GMap.Interfaces
{
    using IxdeNia.Sys.ITCData.Data.ExpertSQL;

    public interface IITCOrderByMap
    {
        string Name { get; }

        TypeOrderBy OrderByType { get; }
    }
}
