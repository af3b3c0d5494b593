using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
    /// <summary>
    /// Definie une période
    /// </summary>
    public interface IOrderPeriodEntity : Ox.Sys.OxServices.Entity.IEntity, System.IDisposable
    {
        #region Properties
        /// <summary>
        /// Gets or sets the date de début.
        /// </summary>
        /// <value>The date de début.</value>
        System.DateTime StartDate { get; set; }
        /// <summary>
        /// Gets or sets the date de fin.
        /// </summary>
        /// <value>The date de fin.</value>
        System.DateTime EndDate { get; set; }
        #endregion
    }
}
