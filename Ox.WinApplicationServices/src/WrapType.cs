/*
 * Lists three transformation modes, pinned to the values 0, 1 and 2.
 */
namespace Ox.WinApplicationServices
{
    public enum WrapType
    {
        GlobalTransformationMode = 0,
        BatchTransformationModes = 1,
        UnitTransformationMode = 2
    }
}
