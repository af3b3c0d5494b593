using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.Utils.Classes
{
    // Cast d'un type Dictionnaire
    public enum ITCTypeCastDictionnaire
    {
        /// <summary>
        /// Chooses whether a dictionary entry is cast through its key or its value.
        /// </summary>
        tcd_Key,
        tcd_Value
    }


    // Cast d'un type ParamRefClass
    public enum ITCTypeCastParamRef
    {
        tcd_Sender,
        tcd_Param
    }
}
