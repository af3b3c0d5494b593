namespace Ox.SageMuranoConnector.Helper
{
    /// <summary>
    /// Named small integers, used as indexes and counts of the product image slots.
    /// </summary>
    internal static class NumericUtils
    {
        public const int Nb0 = 0;
        public const int Nb1 = 1;
        public const int Nb2 = 2;
        public const int Nb3 = 3;
        public const int Nb4 = 4;
        public const int Nb5 = 5;
        public const int Nb6 = 6;
        public const int Nb7 = 7;
        public const int Nb8 = 8;
        public const int Nb9 = 9;
        public const int Nb10 = 10;
    }
}
