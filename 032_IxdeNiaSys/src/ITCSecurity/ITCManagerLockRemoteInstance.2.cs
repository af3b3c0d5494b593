namespace IxdeNia.Sys.ITCSecurity
{
}
