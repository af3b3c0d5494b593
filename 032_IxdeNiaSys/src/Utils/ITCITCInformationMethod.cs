namespace IxdeNia.Sys.Utils
{
}
