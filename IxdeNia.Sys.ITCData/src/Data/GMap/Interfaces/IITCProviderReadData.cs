/*
 * Reads and writes named members of a mapped instance under BindingMapClasseFlags; SetValues fills
 * an instance from an IITCResultDataReader.
 */
namespace IxdeNia.Sys.ITCData.Data.GMap.Interfaces
{
    using IxdeNia.Sys.ITCData.Data.GMap.Classes;

    public interface IITCProviderReadData
    {
        object GetValue(object in_OM, string in_Name, BindingMapClasseFlags mode);
        void SetValue(object in_OM, string in_Name, object in_Datas, BindingMapClasseFlags mode);
        void SetValues(object in_OM, IITCResultDataReader in_ResultData);
    }
}
