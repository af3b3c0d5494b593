/*
 * String constants equal to their identifiers for shopping-cart properties. The FIDP keys form one
 * group with exactly two numbered exclusion keys, 1 and 2, while VATCountryID stands outside that
 * group.
 */
namespace Ox.CommonCRUDServices.Contracts.Const

{
    public static class ShoppingCartPropertiesFieldsName
    {
        // Fields   
        public const string FIDPEnabled = "FIDPEnabled";
        public const string FIDPValidityTime = "FIDPValidityTime";
        public const string FIDPEarnedPointsByOrder = "FIDPEarnedPointsByOrder";
        public const string FIDPEarnedStepAmount = "FIDPEarnedStepAmount";
        public const string FIDPEarnedStepPoints = "FIDPEarnedStepPoints";
        public const string FIDPExcludeUserCatID1 = "FIDPExcludeUserCatID1";
        public const string FIDPExcludeUserCatID2 = "FIDPExcludeUserCatID2";
        public const string VATCountryID = "VATCountryID";
    }
}
