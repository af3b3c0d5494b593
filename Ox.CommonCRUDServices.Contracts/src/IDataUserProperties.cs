/*
 * Declares ten custom field type slots, CustomFieldType1 to CustomFieldType10, on IInfosData.
 */
#region Namespace Directives
using Ox.CRUDServices.Contracts;
using Ox.Sys.OxServices.Data;
#endregion

namespace Ox.CommonCRUDServices.Contracts
{
    #region IDataUserProperties
    public interface IDataUserProperties : IInfosData
    {
        #region Members
        /// <summary>
        /// Each slot is a non-nullable byte, so it always holds a value from 0 to 255 and cannot be
        /// left null.
        /// </summary>
        byte CustomFieldType1 { get; set; }
        byte CustomFieldType2 { get; set; }
        byte CustomFieldType3 { get; set; }
        byte CustomFieldType4 { get; set; }
        byte CustomFieldType5 { get; set; }
        byte CustomFieldType6 { get; set; }
        byte CustomFieldType7 { get; set; }
        byte CustomFieldType8 { get; set; }
        byte CustomFieldType9 { get; set; }
        byte CustomFieldType10 { get; set; }
        #endregion Members
    }
    #endregion
}
