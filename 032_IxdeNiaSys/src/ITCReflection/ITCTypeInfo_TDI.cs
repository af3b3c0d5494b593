namespace IxdeNia.Sys.ITCReflection
{
}
