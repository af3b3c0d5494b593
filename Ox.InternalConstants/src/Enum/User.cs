/*
 * Task queue statuses, zip code filter kinds and personal titles. Neither TaskQueueStatus nor
 * ZipCodeFilter uses 1 to 9, and ZipCodeFilter has no 0 member.
 */
namespace Ox.InternalConstants.Enum
{
    [System.Serializable]
    public enum TaskQueueStatus
    {
        Pending = 0,
        Succeeded = 10,
        Failed = 20,
        Running = 30,
        GeneralError = 666
    }

    [System.Serializable]
    public enum ZipCodeFilter : byte
    {
        Rule = 1,
        Range = 2
    }

    [System.Serializable]
    public enum Title : short
    {
        None = 0,
        Mr = 1,
        Mrs = 2,
        Ms = 3
    }
}
