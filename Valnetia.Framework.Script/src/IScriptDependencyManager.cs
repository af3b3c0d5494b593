/*
 * Enumerations for the data a script targets, the kinds of script arguments and their direction;
 * values start at 1, so a zero value matches no named member.
 */
namespace Valnetia.Framework.Script
{
    public enum ScriptTarget
    {
        Products = 1,
        Users = 2, 
        Orders = 3, 
        Quotations = 4,
        OrderProgressStates = 5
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
        /// <summary>
        /// ScriptHelper resets the edited paths of File arguments with OutputPreFilled or
        /// InputPreFilled direction to their "#0#…#" default.
        /// </summary>
        OutputPreFilled = 3,
        InputPreFilled = 4,
        File = 5,
        FileIncludedWorkingDirectory = 6

    }
}
