/*
 * String constants naming the two fields of a tax class: its type and its name.
 */
namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class TaxClassesFieldsName
    {
        public const string ClassType = "ClassType";

        public const string ClassName = "ClassName";
    }
}
