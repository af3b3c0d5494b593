/*
 * Carries a number tied to an exception, read through Num and assigned through
 * AffectNumInException.
 */
namespace IxdeNia.Sys.Interfaces
{
    public interface IITCNumInException
    {
        int Num { get; }
        void AffectNumInException(int value);
    }
}
