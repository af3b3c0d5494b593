/*
 * Base for single environment facts: a subclass supplies Message, and ToString prefixes it with
 * the caption through DefaultFormat. When there is no caption, ToString falls back to the bare
 * message.
 */
using System;
using IxdeNia.Sys.ITCReflection;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ITCDiagnostics
{
    [Serializable]
    public abstract class ITCAbstractEnvironmentInfos : ITCAbstractGuidInstanceInfo<IITCEnvironmentInfos>, IITCEnvironmentInfos
    {
        #region 'n Const

        /// <summary>
        /// Placeholder 0 takes Caption and placeholder 1 takes Message, so caption "OsVersion" and
        /// message "6.1" give "OsVersion: 6.1".
        /// </summary>
        private const String cst_DefaultFormat = "{0}: {1}";
        #endregion

        #region IITCEnvironmentInfos Membres

        public abstract String Message { get; }

        #endregion

        #region 'n Constructor
        protected ITCAbstractEnvironmentInfos(String name, String caption, String description)
            : base(name, caption, description)
        { }

        protected ITCAbstractEnvironmentInfos()
        { }
        #endregion
        #region 'n Format

        /// <summary>
        /// Overridable, so a subclass can change the layout that ToString passes to
        /// STRUtils.Format.
        /// </summary>
        protected virtual String DefaultFormat
        {
            get { return cst_DefaultFormat; }
        }

        #endregion

        public override Boolean IsPersistant
        {
            get { return true; }
        }

        /// <summary>
        /// A null or empty caption returns Message alone, with no leading separator.
        /// </summary>
        public override string ToString()
        {

            if (!STRUtils.IsNullOrEmpty(this.Caption))
            {
                return STRUtils.Format(DefaultFormat, Caption, this.Message);
            }

            return this.Message;
        }
    }
}
