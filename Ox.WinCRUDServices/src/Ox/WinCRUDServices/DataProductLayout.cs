/*
 * Maps a product layout row to the ProductLayout table under serializable isolation. It holds only
 * a product ID and an option layout type, and the usual Before-step triggers run on each query
 * kind. Both mapped fields carry SegmentedKey = true and are the only columns this class maps.
 */
using Ox.CRUDServices.Contracts;
using IxdeNia.Sys.ITCData.Data.CIL;
using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
using IxdeNia.Sys.ITCData.Data.Query.Classes;
using IxdeNia.Sys.ITCData.Utils.Classes;
using Ox.Sys.OxSecurity;
using Ox.WinCRUDServices.Triggers;
using Ox.CRUDServices;

namespace Ox.WinCRUDServices
{
    [MapInfosOR("ProductLayout", Isolation = TransactionIsolation.ti_Serializable)]
    [HandlerQueryUpdate(typeof(TriggerInfosData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryInsert(typeof(TriggerInfosData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryDelete(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryInsert(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    [HandlerQuerySelect(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryUpdate(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    public sealed class DataProductLayout : BaseInfosData, IDataProductLayout
    {
        #region Private

        /// <summary>
        /// A plain int, not nullable, so an unset product ID reads as 0. The same holds for
        /// optionLayoutType below.
        /// </summary>
        [FieldMapping("ProductID", SegmentedKey = true)]
        [ContratDataMemberCIL("ProductID", Filter = FiltreContratDataMemberType.ForWCF, IgnoreCase = true)]
        private int productID;

        [FieldMapping("OptionLayoutType", SegmentedKey = true)]
        [ContratDataMemberCIL("OptionLayoutType", Filter = FiltreContratDataMemberType.ForWCF, IgnoreCase = true)]
        private int optionLayoutType;

        #endregion

        #region Properties

        public int ProductID
        {
            get
            {
                return productID;
            }
            set
            {
                productID = value;
            }
        }

        public int OptionLayoutType
        {
            get
            {
                return optionLayoutType;
            }
            set
            {
                optionLayoutType = value;
            }

        }
        #endregion
        #region Constructor

        /// <summary>
        /// Passes the identity to BaseInfosData. The internal constructor below can only be called
        /// from this assembly.
        /// </summary>
        public DataProductLayout(IWSIdentity identity)
            : base(identity)
        {
        }

        internal DataProductLayout()
        {
        }
        #endregion


    }
}
