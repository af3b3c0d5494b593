/*
 * Holds the field names of a task queue record as string constants whose values match their member
 * names.
 */
namespace Ox.CommonCRUDServices.Contracts.Const
{
    /// <summary>
    /// Being const, these strings are copied into callers at build time, so changing one needs
    /// those callers rebuilt.
    /// </summary>
    public static class TaskQueueFieldsName
    {
        public const string SiteName = "SiteName";

        public const string Code = "Code";

        public const string DatePosted = "DatePosted";

        public const string INTParam1 = "INTParam1";

        public const string TXTParam1 = "TXTParam1";

        public const string TXTParam2 = "TXTParam2";

        public const string FileName = "FileName";

        public const string ReportEmail = "ReportEmail";

        public const string ProcessStep = "ProcessStep";

        public const string ProcessPercent ="ProcessPercent";

        public const string ProcessDuration = "ProcessDuration";

        public const string LangID = "LangID";
    }
}
