using System;

namespace IxdeNia.Sys.AttributeManager
{
    /// <summary>
    /// Which AttributeUsage rules AttributeContraintesAttribute enforces.
    /// </summary>
    [Flags]
    [Serializable]
    public enum ContraintesTargets
    {
        None = 0,
        Inherited = 1,
        AllowMultiple = 2,
        ValidOn = 4
    }
}
