/*
 * Publication states numbered from 1, so a default 0 matches none.
 */
namespace Ox.InternalConstants.Enum
{
    public enum StateType
    {
        PublishElementComplete = 1,
        PublishInPreview = 2,
        Hide = 3
    }
}
