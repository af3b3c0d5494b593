/*
 * Field reached through a join; new narrows Owner to an IITCMapJointure.
 */
namespace IxdeNia.Sys.ITCData.Data.GMap.Interfaces
{
    public interface IITCMapChampJoin : IITCMapChamp
    {
        string AliasTable { get; }

        IITCMapChamp MapObject { get; }

        new IITCMapJointure Owner { get; }

        string TableName { get; }
    }
}
