/*
 * Invoice step states; no member is 0, so a default value matches none.
 */
namespace Ox.InternalConstants.Enum
{
    [System.Serializable]
    public enum OrderInvoiceStep
    {
        Error = -1,
        Running = 1,
        OK = 10
    }
}
