/*
 * Exposes scheduler control actions as a plug-in and runs the scheduler call chosen by the host.
 * The attributes declare each action with an identifier and a key, grouped under the class's own
 * Guid as the menu group. Processing compares the invoked action against those same identifiers
 * and calls the matching static OxRuntimeScheduler operation. The initialization and finalization
 * hooks do nothing.
 */
using System.ComponentModel;
using IxdeNia.Sys.ComposantModel;
using Ox.Sys.OxComponentModel.OxPlugIn;
using Ox.Sys.OxServices.Contracts;
using Ox.SageMuranoConnector.Classes;
using System.Runtime.InteropServices;
using Ox.Sys.OxServices.Scheduling;
using OxConnectorEntity;

namespace Ox.SageMuranoConnector.UI
{
    /// <summary>
    /// The third action is declared with Ignore set, unlike the restart and stop actions.
    /// </summary>
    [ToolboxItem(false)]
    [OxSRPlugInInfo(typeof (SRProvider), "ActionsScheduler", Ignore = false)]
    [Guid("00C9AD2D-1FA1-45B0-90F6-68300A362A5D")]
    [OxSRPlugInActionInfo(typeof(SRProvider), "7B5B56DE-F09B-4C55-8506-8B563A2D178F", "RestartScheduler", "", "", Key = ConnectorActionEnum.RestartTask, MenuGroup = "00C9AD2D-1FA1-45B0-90F6-68300A362A5D")]
    [OxSRPlugInActionInfo(typeof(SRProvider), "929B1F44-D315-47F7-8502-5B64E433D383", "StopScheduler", "", "", Key = ConnectorActionEnum.StopTask, MenuGroup = "00C9AD2D-1FA1-45B0-90F6-68300A362A5D")]
    [OxPlugInActionInfo("8C632195-0ED2-4820-B31B-B7E9859C03BC", "Scheduler.Enabled=true", Key = 3, Ignore=true)]
    internal sealed class ActionsScheduler : ITCComponent, IOxPlugInProcessorHandler 
    {
        /// <summary>
        /// Provide an implementation for the IsDisposed property.
        /// </summary>
        /// <value><para>true, if the application is disposed.</para><para>Otherwise false.</para></value>
        public bool IsDisposed
        {
            // Reports the inherited ITCDisposing flag rather than keeping its own state.
            get { return ITCDisposing; }
        }

        public void Initialization(IOxPlugInProcessor processor)
        {
            // Not used.
        }

        public void Finalization(IOxPlugInProcessor processor)
        {
            // Not used.
        }

        /// <summary>
        /// Provide an implementation of the Processing method from the <see cref="IOxPlugInProcessorHandler"/> interface.
        /// </summary>
        public Sys.OxServices.Contracts.IResult Processing(IOxPlugInActionInfo action)
        {
            // Each identifier here must match the one in its attribute above; if one is edited
            // without the other, that action falls through and nothing runs.
            if (action.Equals("7B5B56DE-F09B-4C55-8506-8B563A2D178F"))
                OxRuntimeScheduler.RestartScheduler(HaltTaskReason.StopScheduler);
            else if (action.Equals("929B1F44-D315-47F7-8502-5B64E433D383"))
                OxRuntimeScheduler.HaltTasks(HaltTaskReason.StopScheduler);
            else if (action.Equals("8C632195-0ED2-4820-B31B-B7E9859C03BC"))
                OxRuntimeScheduler.Enabled = true;

            // Every branch, including an unrecognized action, returns null, so callers get no
            // result object.
            return null;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
