#region Directives

using System.Collections.Generic;

#endregion

namespace Ox.DataPlug.Application.Services
{
    /// <summary>
    /// Informations internes.
    /// </summary>
    internal interface ISchedulerTaskEventsServiceArgs
    {
        /// <summary>
        /// Gets the task list.
        /// </summary>
        /// <value>The task list.</value>
        List<string> TaskList { get; }
    }
}
