/*
 * Discount rule payload carried as a binary stream with a GZip file name, taken by the byte-import
 * service method.
 */
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.OxIO;
using System.Xml.Serialization;

namespace Ox.CommonApplicationServices.Contracts
{
    public partial interface IDiscountRuleBytesEntity :IValnetiaEntity
    {
        IBinStreamObject Data
        {
            get;
            set;
        }

        string GZipFileName { get; set; }

    }
}
