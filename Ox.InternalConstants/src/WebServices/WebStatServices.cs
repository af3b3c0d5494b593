/*
 * Holds two const visit keys, monthly and weekly, each valued as its own name.
 */
namespace Ox.InternalConstants.WebServices
{
    public static class WebStatServices
    {
        public const string WebStatGetMonthlyVisits = "WebStatGetMonthlyVisits";
        public const string WebStatGetWeeklyVisits = "WebStatGetWeeklyVisits";
    }
}
