namespace IxdeNia.Sys.Utils.Classes
{
}
