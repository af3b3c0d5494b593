#region Using Directives
using System.Xml.Serialization;
using Ox.Sys;
#endregion

namespace Ox.Sys.MiroVan
{
    /// <summary>
    /// Représente un Pourcentage (entre 0 et 100).
    /// En donnée, c'est un taux (entre 0 et 1).
    /// </summary>
    public sealed class OxRateData : MiroVanField<double?, double?>
    {
        /// <summary>
        /// Turns the stored rate into a percentage, e.g. 0.25 reads as 25; null stays null.
        /// </summary>
        protected override double? Get_Val(double? data)
        {
            return (data.HasValue) ? data * 100 : null;
        }

        /// <summary>
        /// Turns a percentage into the stored rate, e.g. 25 is stored as 0.25; null stays null.
        /// </summary>
        protected override double? Set_Val(double? val)
        {
            return (val.HasValue) ? val / 100 : null;
        }

        public OxRateData(double data)
            : base(data)
        {
        }

        public OxRateData()
            : base()
        {
        }
    }
}
