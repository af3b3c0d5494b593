/*
 * Abstract base for descriptors identified by an IOxCommandId held by the base class. Hashing,
 * string form, equality and comparison all go to that command id. Raw Guid and string values are
 * accepted as extended comparands and are passed to the id's own Equals and CompareTo. Text,
 * ToolTip and Description are plain settable fields, while Ignore is fixed at construction unless
 * a subclass changes it. On explicit dispose the command id is released before the base dispose
 * runs.
 */
using System;
using System.ComponentModel;
using System.Security.Permissions;

using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ITCReflection;
using IxdeNia.Sys.Interfaces;

namespace Ox.Sys.OxComponentModel.OxPlugIn
{
    [Serializable]
    [System.Diagnostics.DebuggerDisplay("Text={Text};Id={CommandId.Id}")]
    public abstract class OxCommandIdInfo : AbstractIdentifInstance<IOxCommandId, IOxCommandIdInfo>, IOxCommandIdInfo, _IOxAddOnInformation
    {
        #region ITCID Members

        /// <summary>
        /// Readable by anyone but settable only from within this assembly.
        /// </summary>
        public object Key { get; internal set; }

        /// <summary>
        /// Only exact Guid and string types qualify as extended comparands; any other type is
        /// rejected here.
        /// </summary>
        protected override bool ExtendSupportedType(object obj)
		{
			if (obj.GetType() == typeof(Guid) || obj.GetType() == typeof(string))
				return true;
			return false;
		}

		protected override int ExtendCompareTo(object obj)
		{
			// The comparison is handed to the command id, so a Guid or string is compared by the
			// id's own CompareTo(object).
			return base.Id.CompareTo(obj);
		}

		protected override bool ExtendEquals(object obj)
		{
			return base.Id.Equals(obj);
		}
		#endregion

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected override void DoExpliciteDispose(ref IOxCommandId id)
        {
            // The finally block makes the base dispose run even if releasing the command id
            // throws.
            try
            {
                ClassUtils.FreeAndNull(ref id);
            }
            finally
            {
                base.DoExpliciteDispose(ref id);
            }
        }

        /// <summary>
        /// Passes no command id to the base and leaves Ignore false.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected OxCommandIdInfo()
        {
        }

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected OxCommandIdInfo(IOxCommandId uid, bool ignore)
            : base(uid)
        {
            this.ignore = ignore;
        }

        #region IOxCommandIdInfo Members
        private string _Text;
        private string _Description;
        private string _ToolTip;
        private bool ignore;

        /// <summary>
        /// Returns the same object as base.Id; it is hidden from property browsing, unlike the
        /// display strings below.
        /// </summary>
        [Browsable(false)]
        public IOxCommandId CommandId
        {
            get { return base.Id; }
        }

        /// <summary>
        /// Localizable and shown in the "OxPlugin Informations" category of a property grid,
        /// together with ToolTip and Description.
        /// </summary>
        [Localizable(true)]
        [Bindable(true)]
        [Browsable(true)]
        [Category("OxPlugin Informations")]
        public string Text
        {
            get
            {
                return _Text;
            }
            [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
            set
            {
                _Text = value;
            }
        }

        [Localizable(true)]
        [Bindable(true)]
        [Browsable(true)]
        [Category("OxPlugin Informations")]
        public string ToolTip
        {
            get
            {
                return _ToolTip;
            }
            [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
            set
            {
                _ToolTip = value;
            }
        }

        [Localizable(true)]
        [Bindable(true)]
        [Browsable(true)]
        [Category("OxPlugin Informations")]
        public string Description
        {
            get
            {
                return _Description;
            }
            [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
            set
            {
                _Description = value;
            }
        }
        #endregion

        #region ITCID Members

        /// <summary>
        /// Two infos built on equal command ids hash alike, which keeps hashing consistent with
        /// DoEquals below.
        /// </summary>
        protected sealed override int DoGetHashCode()
        {
            return CommandId.GetHashCode();
        }

        protected sealed override string DoToString()
        {
            return CommandId.ToString();
        }

        /// <summary>
        /// Equality is tested against another IOxCommandId, not against another info object.
        /// </summary>
        protected sealed override bool DoEquals(IOxCommandId other)
        {
            return CommandId.Equals(other);
        }

        protected sealed override int DoCompareTo(IOxCommandId other)
        {
            return CommandId.CompareTo(other);
        }
        #endregion

        #region IOxMenuPlugInInfo Members

        /// <summary>
        /// Hidden from browsing and binding; from outside it can only be read, while subclasses may
        /// still change it.
        /// </summary>
        [Localizable(false)]
        [Bindable(false)]
        [Browsable(false)]
        public bool Ignore
        {
            get
            {
                return ignore;
            }
            [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
            protected set
            {
                ignore = value;
            }
        }

        #endregion
    }
}
