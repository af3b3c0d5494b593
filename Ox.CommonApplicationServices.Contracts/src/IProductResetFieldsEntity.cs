/*
 * Lists product fields that can be flagged one by one, with one nullable bool per field, including
 * ten numbered categories. Each flag has three states (null, true or false), so a caller can leave
 * a field out entirely rather than sending false.
 */
using System.Xml.Serialization;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
    public interface IProductResetFieldsEntity : IValnetiaEntity
    {
        bool? DateOfAvailability { get; set; }
        bool? Description { get; set; }
        bool? LongDescription { get; set; }
        bool? Brand { get; set; }
        bool? EANCode { get; set; }
        bool? MPN { get; set; }
        bool? Category1 { get; set; }
        bool? Category2 { get; set; }
        bool? Category3 { get; set; }
        bool? Category4 { get; set; }
        bool? Category5 { get; set; }
        bool? Category6 { get; set; }
        bool? Category7 { get; set; }
        bool? Category8 { get; set; }
        bool? Category9 { get; set; }
        bool? Category10 { get; set; }
    }
}
