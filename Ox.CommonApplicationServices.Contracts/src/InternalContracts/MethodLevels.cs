namespace Ox.CommonApplicationServices.Contracts
{
    /// <summary>
    /// Levels of the methods (second argument of OxWSMethodInfos): reads, writes, deletes.
    /// </summary>
    internal static class PelraVosSRC
    {
        public const int BLOCKED_ACCESS = 0;
        public const int MINIMUM_ACCESS = 1;
        public const int DENIED_ACCESS = 3;
    }

    /// <summary>
    /// Version of a method's signature (second argument of OxWSMethodInfos).
    /// </summary>
    public static class WSMethodsSectionVersion
    {
        public const int AssureComptability = 1;
        public const int ParameterModifiedAfterComptabilityReleased = 2;
        public const int ParameterModifiedSinceOxEu = 3;
    }

    /// <summary>
    /// Level of a method (second argument of OxWSMethodInfos).
    /// </summary>
    public static class OxLevelsToObtainExports
    {
        public const int LevelNothing = 0;
        public const int SessionCreateOrder = 1;
    }
}
