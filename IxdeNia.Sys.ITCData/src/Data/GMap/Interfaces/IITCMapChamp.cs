/*
 * Mapped field contract that adds reflection access to database type info: GetValue and SetValue
 * read and write the member on an instance, MapLiaison derives a linked mapping for another owner,
 * and key, direction and visibility flags describe its role.
 */
namespace IxdeNia.Sys.ITCData.Data.GMap.Interfaces
{
    using System;
    using System.Reflection;

    public interface IITCMapChamp : IDisposable, IITCDbDataInfos
    {
        IITCMapChamp MapLiaison(string ChampLiason, IITCMapClasse owner);
        object GetValue(object instance);
        void SetValue(object instance, object valeur);

        bool AutoPK { get; }

        bool Browsable { get; }

        IxdeNia.Sys.ITCData.Data.GMap.ITCFieldDirection Direction { get; }

        MemberInfo MemberInfo { get; }

        string Name { get; }

        IITCMapClasse Owner { get; }

        bool PrimaryKey { get; }

        bool SegmentedKey { get; }
    }
}
