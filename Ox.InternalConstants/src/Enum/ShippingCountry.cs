namespace Ox.InternalConstants.Enum
{
    [System.Serializable]
    public enum GeographicZone : short
    {
        None = 0,

        // Europe hors France = 'EU' = les pays de la communauté Européenne
        EU = 1000,

        // DOM-TOM
        DOMTOM = 1001
    }
    /// <summary>
    /// Neither this enum nor OperationStatesEnum is marked serializable, unlike the zone enum.
    /// </summary>
    public enum OperationModeEnum : short
    {
        Manual = 0,
        Automatic = 1
    }
    public enum OperationStatesEnum : short
    {
        on = 0,
        off = 1,
        error = 2,
        /// <summary>Other names the operation panels give to on, error and off.</summary>
        Normal = on, NormalErrors = error, Disabled = off
    }
}
