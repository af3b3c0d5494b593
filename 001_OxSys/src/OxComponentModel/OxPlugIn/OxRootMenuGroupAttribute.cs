using System;

namespace Ox.Sys.OxComponentModel.OxPlugIn
{
    /// <summary>
    /// A root menu group declared by a plug-in assembly: its uid (empty allowed), parent menu
    /// group and texts.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, Inherited = false, AllowMultiple = true)]
    public sealed class OxRootMenuGroupAttribute : OxCommandIdAttribute
    {
        private readonly string text;
        private readonly string description;
        private readonly string toolTip;

        public OxRootMenuGroupAttribute(string uid, string text)
            : base(uid)
        {
            this.text = text;
        }

        public OxRootMenuGroupAttribute(string uid, string text, string description, string toolTip)
            : this(uid, text)
        {
            this.description = description;
            this.toolTip = toolTip;
        }

        protected override bool AutorisedEmptyUid { get { return true; } }

        public string Text { get { return text; } }
        public string Description { get { return description; } }
        public string ToolTip { get { return toolTip; } }

        public bool Ignore { get; set; }
    }

    /// <summary>
    /// Orders the actions of a plug-in (see <see cref="OxPlugInActionInfoSortByAttribute"/>).
    /// </summary>
    public interface IOxPlugInActionInfoSortBy : System.Collections.Generic.IComparer<IOxPlugInActionInfo>
    {
    }

    /// <summary>
    /// Where a plug-in file lies, for the check of its dependent assemblies.
    /// </summary>
    public static class OxPlugInLoaderHelper
    {
        /// <summary>
        /// The application's own directory gives MAINDIRECTORY, one of its sub-directories
        /// PLUGINSUBDIRECTORY, any other directory PLUGINDIRECTORY.
        /// </summary>
        public static OxPlugInExecutionMode GetExecutionMode(string baseDirectory, string dirPlugIn)
        {
            string baseDir = IxdeNia.Sys.Utils.DirUtils.CompleteDirName(System.IO.Path.GetFullPath(baseDirectory));
            string plugInDir = IxdeNia.Sys.Utils.DirUtils.CompleteDirName(System.IO.Path.GetFullPath(dirPlugIn));
            if (string.Equals(baseDir, plugInDir, StringComparison.OrdinalIgnoreCase))
                return OxPlugInExecutionMode.MAINDIRECTORY;
            if (plugInDir.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
                return OxPlugInExecutionMode.PLUGINSUBDIRECTORY;
            return OxPlugInExecutionMode.PLUGINDIRECTORY;
        }
    }
}
