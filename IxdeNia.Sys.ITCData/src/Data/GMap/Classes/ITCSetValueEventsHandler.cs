/*
 * Event handler signature taking a sender and its ITCSetValueEventsArgs.
 */
namespace IxdeNia.Sys.ITCData.Data.GMap.Classes
{
    public delegate void ITCSetValueEventsHandler(object sender, ITCSetValueEventsArgs e);
}
