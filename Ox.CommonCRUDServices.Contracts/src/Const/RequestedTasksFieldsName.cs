/*
 * Lists the field names of a requested task entry as string constants equal to their identifiers.
 */
namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class RequestedTasksFieldsName
    {
        public const string ValnetiaTaskQueueID = "ValnetiaTaskQueueID";
        /// <summary>
        /// ProcessStep and ProcessStepTxt are separate keys, as are Infos and Result.
        /// </summary>
        public const string ProcessStep = "ProcessStep";
        public const string Date = "Date";
        public const string SiteName = "SiteName";
        public const string FileName = "FileName";
        public const string Infos = "Infos";
        public const string ProcessStepTxt = "ProcessStepTxt";
        public const string Result = "Result";
        public const string ProcessID = "ProcessID";
    }
}
