/*
 * Factory signature returning one new business object for a load.
 */
namespace IxdeNia.Sys.ITCData.Data.CIL.Utils
{
    public delegate object NewInstanceDataCILHandler(NewInstanceDataCILArgs args);
}
