namespace IxdeNia.Sys.ITCData.Data.GMap.Interfaces
{
    /// <summary>
    /// Field reached through a join, with the join, table and alias it is read from.
    /// </summary>
    public interface IITCMapChampJoin
    {
        string AliasTable { get; }

        IITCMapChamp MapObject { get; }

        IITCMapJointure Owner { get; }

        string TableName { get; }
    }
}
