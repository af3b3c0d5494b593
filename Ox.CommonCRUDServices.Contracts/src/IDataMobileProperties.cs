/*
 * Declares mobile settings: a logo file name and an active-version value, which is stored as a
 * byte rather than a bool.
 */
using Ox.CRUDServices.Contracts;
using Ox.Sys.OxServices.Data;

namespace Ox.CommonCRUDServices.Contracts
{
    public interface IDataMobileProperties : IValnetiaData, IData
    {
        string LogoFileName { get; set; }
        byte VersionActive { get; set; }
    }
}
