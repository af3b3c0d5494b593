using System.Xml.Serialization;

namespace Valnetia.Framework.Script
{
    public enum ScriptTarget
    {
        Products = 1,
        Users = 2, 
        Orders = 3, 
        Quotations = 4,
        OrderProgressStates = 5,

        // Other names the callers give the same targets; the XML keeps the names above.
        [XmlIgnore] Product = Products,
        [XmlIgnore] ProductImport = Products,
        [XmlIgnore] ImportProducts = Products,
        [XmlIgnore] TargetProduct = Products,
        [XmlIgnore] User = Users,
        [XmlIgnore] UserImport = Users,
        [XmlIgnore] ImportUsers = Users,
        [XmlIgnore] Client = Users,
        [XmlIgnore] TargetUser = Users,
        [XmlIgnore] Order = Orders,
        [XmlIgnore] ViewOrderDetail = Orders,
        [XmlIgnore] TargetOrder = Orders,
        [XmlIgnore] Quotation = Quotations,
        [XmlIgnore] Commercial = Quotations,
        [XmlIgnore] TargetQuotation = Quotations,
        [XmlIgnore] UpdateOrderState = OrderProgressStates,
        [XmlIgnore] OrderProductProgress = OrderProgressStates,
        [XmlIgnore] TargetOrderProgressStates = OrderProgressStates
    }

    public enum ScriptType
    {
        File = 1,
        Path = 2,
        Text = 3,
        Option = 4,
        Hidden = 5,
        Log = 6,
        Password = 7,
        Path_file = 8,
        Path_folder = 9,
        Path_Database_file = 10,
        Path_string = 11,
        Input_Value = 12,
        Bool_Value = 13,
        Table_Columns_Name = 14

    }

    public enum ScriptDirection
    {
        Input = 1,
        Output = 2,
        OutputPreFilled = 3,
        InputPreFilled = 4,
        File = 5,
        FileIncludedWorkingDirectory = 6

    }
}
