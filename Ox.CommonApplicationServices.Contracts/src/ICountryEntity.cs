/*
 * Disposable country entity whose single member is the country code.
 */
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
    public  interface ICountryEntity :IEntity, System.IDisposable
    {
        /// <summary>
        /// Country Code
        /// </summary>
        string Code { get; set; }
    }
}
