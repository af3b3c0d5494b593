/*
 * Reads plug-in settings from an assembly-level attribute and turns them into an
 * OxPlugInLoaderInfo through GetInfo. GetInfo first builds a command id from the uid, menu group
 * and assembly, using the services' command id factory. The loader info then copies every setting
 * into readonly fields, together with the execution mode the caller is running in. Changes made to
 * the attribute after GetInfo do not reach an info that already exists.
 */
using System;
using System.Reflection;
using System.Security.Permissions;

namespace Ox.Sys.OxComponentModel.OxPlugIn
{
    /// <summary>
    /// Marks an assembly as a plug-in that the plug-in loader may load in its own AppDomain, and
    /// gives how it is loaded. An empty uid is allowed.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, Inherited = false, AllowMultiple = false)]
    public sealed class OxPlugInAssemblyAttribute : OxCommandIdAttribute
    {
        /// <summary>
        /// With no uid, the empty Guid is passed. AutorisedEmptyUid below allows it, and GetInfo
        /// sends it down the empty command id path.
        /// </summary>
        public OxPlugInAssemblyAttribute()
            : this(Guid.Empty.ToString())
        {
        }

        public OxPlugInAssemblyAttribute(string uid)
            : base(uid)
        {
            // The defaults are the PlugIn execution mode, Full isolation and
            // AllowSharingWSIdentity on. The other flags start false, and ConfFileMode starts at
            // its enum's zero value. Named arguments on the attribute override these, because they
            // are applied after the constructor runs.
            ExecutionMode = OxPlugInExecutionMode.PlugIn;
            IsolationMode = OxIsolationMode.Full;
            AllowSharingWSIdentity = true;
        }

        protected override bool AutorisedEmptyUid { get { return true; } }

        public string Text { get; set; }
        public string Description { get; set; }
        public string ToolTip { get; set; }
        public bool Ignore { get; set; }

        /// <summary>Modes in which the plug-in may run (flags).</summary>
        public OxPlugInExecutionMode ExecutionMode { get; set; }
        public OxPlugInConfFileMode ConfFileMode { get; set; }
        public OxIsolationMode IsolationMode { get; set; }
        public bool SharingMandatoryWSIdentity { get; set; }
        public bool AllowSharingWSIdentity { get; set; }
        public bool AllowSetIdentity { get; set; }
        public bool InheritsMandatoryConf { get; set; }

        /// <summary>
        /// The loader information of <paramref name="plugInAssembly"/> running in
        /// <paramref name="currentExecutionMode"/>.
        /// </summary>
        public IOxPlugInLoaderInfo GetInfo(Assembly plugInAssembly, OxPlugInExecutionMode currentExecutionMode)
        {
            IOxCommandId cmdId;
            // Only the empty Guid takes the empty command id path. Any other uid goes to the
            // factory together with the menu group and the assembly.
            if (UidValue == Guid.Empty)
                cmdId = Services.FactoryCommandId.NewEnmptyCommandId(Services, MenuGroupValue, plugInAssembly);
            else
                cmdId = Services.FactoryCommandId.NewCommandId(Services, UidValue, MenuGroupValue, plugInAssembly);
            return new OxPlugInLoaderInfo(cmdId, this, currentExecutionMode);
        }
    }

    /// <summary>
    /// Loader information read from <see cref="OxPlugInAssemblyAttribute"/>.
    /// </summary>
    [Serializable]
    internal sealed class OxPlugInLoaderInfo : OxCommandIdInfo, IOxPlugInLoaderInfo
    {
        private readonly bool sharingMandatoryWSIdentity;
        private readonly bool allowSharingWSIdentity;
        private readonly bool allowSetIdentity;
        private readonly bool inheritsMandatoryConf;
        private readonly OxPlugInExecutionMode executionMode;
        private readonly OxPlugInConfFileMode confFileMode;
        private readonly OxIsolationMode isolationMode;
        private readonly OxPlugInExecutionMode currentExecutionMode;

        /// <summary>
        /// The assert lifts the reflection member-access check for callers while the base
        /// constructor and the copies below run.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        internal OxPlugInLoaderInfo(IOxCommandId uid, OxPlugInAssemblyAttribute att, OxPlugInExecutionMode currentExecutionMode)
            : base(uid, att.Ignore)
        {
            // The texts are set on the base info. The attribute itself is not kept, only its
            // values, which fixes the info at the moment GetInfo ran.
            Text = att.Text;
            Description = att.Description;
            ToolTip = att.ToolTip;
            sharingMandatoryWSIdentity = att.SharingMandatoryWSIdentity;
            allowSharingWSIdentity = att.AllowSharingWSIdentity;
            allowSetIdentity = att.AllowSetIdentity;
            inheritsMandatoryConf = att.InheritsMandatoryConf;
            executionMode = att.ExecutionMode;
            confFileMode = att.ConfFileMode;
            isolationMode = att.IsolationMode;
            // Stores the mode the caller runs in, beside the allowed ExecutionMode flags read from
            // the attribute.
            this.currentExecutionMode = currentExecutionMode;
        }

        public bool SharingMandatoryWSIdentity { get { return sharingMandatoryWSIdentity; } }
        public bool AllowSharingWSIdentity { get { return allowSharingWSIdentity; } }
        public bool AllowSetIdentity { get { return allowSetIdentity; } }
        public bool InheritsMandatoryConf { get { return inheritsMandatoryConf; } }
        public OxPlugInExecutionMode ExecutionMode { get { return executionMode; } }
        public OxPlugInConfFileMode ConfFileMode { get { return confFileMode; } }
        public OxIsolationMode IsolationMode { get { return isolationMode; } }
        public OxPlugInExecutionMode CurrentExecutionMode { get { return currentExecutionMode; } }
    }
}
