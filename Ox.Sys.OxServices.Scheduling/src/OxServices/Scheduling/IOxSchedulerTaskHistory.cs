/*
 * Record of one task run that is itself an IOxScheduleTask. It holds a start date, a nullable end
 * date, a success flag, a status code and report text, and declares SaveReport.
 */
using System;

namespace Ox.Sys.OxServices.Scheduling
{
    public interface IOxSchedulerTaskHistory : IOxScheduleTask
    {
        DateTime StartDate { get; set; }
        DateTime? EndDate { get; set; }
        bool Succeeded { get; set; }
        string TaskName { get; set; }
        string AppId { get; set; }
        string ConnectorName { get; set; }
        int StatusCode { get; set; }
        string Report { get; set; }
        string FileName { get; set; }
        void SaveReport();
    }
}
