/*
 * Adjusts each product during mapping by turning forward slashes in its first category name into
 * backslashes, so "Home/Garden" becomes "Home\Garden". Callbacks of this type sort by name.
 */
using System;
using OxConnectorEntity.CallBack;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using Ox.CommonApplicationServices;
using Ox.WinApplicationServices.WinEntity;

namespace Ox.ExcelConnector.CallBackClass
{
    [Serializable]
    public sealed class SageFacturaPlusCategoryCallBack : AbstractMapEntityCallBack, IComparable
    {
        protected override IResult DoOnCallBack(object sender, IMapEntityCallBackArgs args)
        {
            // The direct cast throws InvalidCastException if the current entity is not a
            // DataPlugProductEntity.
            DataPlugProductEntity product = (DataPlugProductEntity)args.CurrentEntity;
            if (product.Category1 != null && !string.IsNullOrEmpty(product.Category1.Name))
                product.Category1.Name = product.Category1.Name.Replace("/", "\\");
            return ResultServiceHelper.NewResultOK();
        }

        public override bool IsSerializable
        {
            get { return true; }
        }

        #region IComparable Members

        public int CompareTo(object obj)
        {
            // Any other object, including null, returns -1, so this instance sorts before it.
            if (obj is SageFacturaPlusCategoryCallBack)
                return this.Name.CompareTo((obj as SageFacturaPlusCategoryCallBack).Name);
            else
                return -1;
        }

        #endregion
    }
}
