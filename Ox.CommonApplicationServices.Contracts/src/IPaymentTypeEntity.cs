/*
 * Payment type record holding eight separate name strings, one for each suffix CA, DE, EN, ES, FR,
 * IT, NL and PT.
 */
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
    public interface IPaymentTypeEntity : Ox.Sys.OxServices.Entity.IValnetiaEntity, IEntity, System.IDisposable
    {
        string NameCA { get; set; }

        string NameDE { get; set; }

        string NameEN { get; set; }

        string NameES { get; set; }

        string NameFR { get; set; }

        string NameIT { get; set; }

        string NameNL { get; set; }

        string NamePT { get; set; }
    }
}
