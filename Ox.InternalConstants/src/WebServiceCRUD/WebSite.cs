/*
 * Order process flags are single bits, so both together are 32 | 128 = 160. RTFConst holds an HTML
 * comment marker.
 */
namespace Ox.InternalConstants.WebServiceCRUD
{
    [System.Serializable]
    public enum OrderProcessFlags
    {
        None = 0,
        LoyaltyProgram = 32,
        CustomerReviews = 128
    }

    public static class RTFConst
    {
        public const string Value = "<!--#WYSIWYG#-->";
    }
}
