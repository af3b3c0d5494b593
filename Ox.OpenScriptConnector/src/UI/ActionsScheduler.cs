/*
 * Turns plug-in menu actions into scheduler commands. The class attributes declare a restart
 * action and a stop action whose MenuGroup is the class's own Guid, plus an action with key 3
 * marked Ignore. Processing compares the incoming action with each GUID string and calls
 * OxRuntimeScheduler. Every path returns null, and the lifecycle and init methods do nothing.
 */
using System.ComponentModel;
using IxdeNia.Sys.ComposantModel;

using System;
using Ox.OpenScript.Resources;
using Ox.Sys.OxComponentModel.OxPlugIn;

using System.Runtime.InteropServices;
using Ox.Sys.OxServices.Scheduling;
using OxConnectorEntity;




namespace Ox.OpenScript.UI
{
    [OxSRPlugInInfoAttribute(typeof(SRProvider), "ActionsScheduler", "", "", Ignore = false)]
    [OxSRPlugInActionInfoAttribute(typeof(SRProvider), "{A07F02BF-F0CC-48CC-9817-FCE0BEFB35A5}", "RestartScheduler", "", "", MenuGroup = "01BC4981-4BD0-4FF3-928B-2A84F95AD348", Key = ConnectorActionEnum.RestartTask)]
    [OxSRPlugInActionInfoAttribute(typeof(SRProvider), "{896E4ECA-3A09-4312-8F0A-6C4B9D2B3431}", "StopScheduler", "", "", MenuGroup = "01BC4981-4BD0-4FF3-928B-2A84F95AD348", Key = ConnectorActionEnum.StopTask)]
    [OxPlugInActionInfoAttribute("{8F27041D-F619-401B-B465-F8F4003933CC}", "Scheduler.Enabled=true", Ignore = true, Key = 3)]
    [Guid("01BC4981-4BD0-4FF3-928B-2A84F95AD348")]
    [ToolboxItem(false)]
    sealed class ActionsScheduler : ITCComponent, IOxPlugInProcessorHandler
    {
        public bool IsDisposed
        {
            get { return ITCDisposing; }
        }

        public void Initialization(IOxPlugInProcessor processor)
        {
            
        }

        public void Finalization(IOxPlugInProcessor processor)
        {
            
        }

        /// <summary>
        /// Each string here must match the GUID in the corresponding class attribute. The checks
        /// run in order and the first match returns, while an unknown action also gives null.
        /// </summary>
        public Ox.Sys.OxServices.Contracts.IResult Processing(IOxPlugInActionInfo action)
        {
            if (action.Equals("{A07F02BF-F0CC-48CC-9817-FCE0BEFB35A5}"))
            {
                // Restart and halt pass UserAction as the reason, unlike the ErrorScript reason
                // used by the connector's stop methods.
                OxRuntimeScheduler.RestartScheduler(HaltTaskReason.UserAction);
                return null;
            }
            if (action.Equals("{896E4ECA-3A09-4312-8F0A-6C4B9D2B3431}"))
            {
                OxRuntimeScheduler.HaltTasks(HaltTaskReason.UserAction);
                return null;
            }
            if (action.Equals("{8F27041D-F619-401B-B465-F8F4003933CC}"))
            {
                OxRuntimeScheduler.Enabled = true;
                return null;
            }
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
