/*
 * Five string constants equal to their identifiers; a sibling warehouse class in this namespace
 * declares the same five names with the same values.
 */
namespace Ox.CommonCRUDServices.Contracts.Const

{
    public static class SageMuranoWarehousesFieldsName
    {
        // Fields   
        public const string Language = "Language";
        public const string WareHouseID = "WareHouseID";
        public const string WareHouseName = "WareHouseName";
        public const string ToDelete = "ToDelete";
        public const string Selected = "Selected";
    }
}
