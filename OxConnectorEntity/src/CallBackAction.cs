/*
 * Lists the actions that can go with a registered callback; None is zero.
 */
using System;

namespace OxConnectorEntity
{
    [Serializable]
    public enum CallBackAction
    {
        None,
        Remove,
        Dispose,
        All
    }
}
