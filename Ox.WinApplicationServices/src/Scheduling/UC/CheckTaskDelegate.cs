/*
 * Signature for a check run against one scheduled task, which reports its outcome as an IResult.
 */
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Scheduling;

namespace Ox.WinApplicationServices.Scheduling.UC
{
  public delegate IResult CheckTaskDelegate(IOxScheduleTask t);
};
