/*
 * Connector scheduler settings, passed across application domains by reference rather than copied.
 */
using System;

namespace Ox.Sys.OxComponentModel.OxPlugIn
{
    public class SharedConnectorState : MarshalByRefObject
    {
        public int SchedulerInterval { get; set; }

        public Boolean SchedulerActive { get; set; }

        public string FolderName { get; set; }
    }
}
