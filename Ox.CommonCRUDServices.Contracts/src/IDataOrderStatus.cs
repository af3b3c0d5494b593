/*
 * Defines an order status by a required int Code, with descriptions in four languages. Unlike most
 * contracts here, it rests on IData alone.
 */
using Ox.Sys.OxServices.Data;

namespace Ox.CommonCRUDServices.Contracts
{
    public interface IDataOrderStatus : IData
    {
        int Code { get; set; }
        string DescriptionFR { get; set; }
        string DescriptionEN { get; set; }
        string DescriptionES { get; set; }
        string DescriptionIT { get; set; }
    }
}
