/*
 * Mapping facts for one field: NomChamp, Direction, primary, segmented and auto key roles,
 * Browsable and DBNull handling.
 */
namespace IxdeNia.Sys.ITCData.Data.GMap.Interfaces
{
    public interface IITCFieldMappingInfos
    {
        bool AutoPK { get; }

        bool Browsable { get; }

        IxdeNia.Sys.ITCData.Data.GMap.ITCFieldDirection Direction { get; }

        bool IgnoreDBNull { get; }

        string NomChamp { get; }

        bool PrimaryKey { get; }

        bool SegmentedKey { get; }
    }
}
