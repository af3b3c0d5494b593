/*
 * Selects adding strings (0) or clearing (1).
 */
namespace IxdeNia.Sys.Utils.Classes
{
    public enum StringsOption {
        Add = 0,
        Clear = 1
    }
}
