/*
 * Three message kinds with the explicit values 0, 1 and 2.
 */
using System;
using IxdeNia.Sys;


namespace DordeVel.UI
{
    #region Source
    [Serializable]
    public enum OxMessageType
    {
        Standard = 0,
        Untyped = 1,
        User = 2
    }
    #endregion


}
