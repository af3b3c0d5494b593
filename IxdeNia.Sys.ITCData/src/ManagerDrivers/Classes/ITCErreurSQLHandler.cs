/*
 * Event signature for SQL errors, receiving a sender and ITCErreurSQLArgs.
 */
namespace IxdeNia.Sys.ITCData.ManagerDrivers.Classes
{
    public delegate void ITCErreurSQLHandler(object sender, ITCErreurSQLArgs erreur);
}
