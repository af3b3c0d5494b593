/*
 * Names a payment type in eight languages, one string per language suffix. It uses the same
 * language set as IDataOrderProgressState.
 */
using Ox.CRUDServices.Contracts;
using Ox.Sys.OxServices.Data;

namespace Ox.CommonCRUDServices.Contracts
{
    public interface IDataPaymentType : IInfosData, IValnetiaData, IData, IAgregatIdentity
    {
        string Name_FR { get; set; }
        string Name_CA { get; set; }
        string Name_DE { get; set; }
        string Name_EN { get; set; }
        string Name_ES { get; set; }
        string Name_IT { get; set; }
        string Name_NL { get; set; }
        string Name_PT { get; set; }
    }
}
