/*
 * Holds an add-on's display data: text, tooltip, description and an ignore flag. Getters are
 * public while setters are internal, so only code in this assembly fills the values. Built from an
 * Assembly, it takes the title and description from that assembly's attributes and sets an empty
 * tooltip; built without one, every string stays null and Ignore stays false until set.
 */
using System;
using IxdeNia.Sys.Utils;
using System.Reflection;
using Ox.Sys.OxComponentModel.OxPlugIn;
using System.Security.Permissions;

namespace Ox.Sys.OxComponentModel
{
    [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
    internal sealed class _OxAddOnInformation : _IOxAddOnInformation
    {
        private string _Text;
        private string _ToolTip;
        private string _Description;
        private bool _Ignore;

        /// <summary>
        /// Leaves every field at its default, so Text, ToolTip and Description read null until
        /// assigned.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        public _OxAddOnInformation()
        {

        }

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        public _OxAddOnInformation(Assembly assembly)
        {
            // Title and description are read from the assembly; Ignore is not set here and remains
            // false.
            Text = assembly.GetAssemblyTitle();
            Description = assembly.GetAssemblyDescription();
            // Set to an empty string rather than left null, so readers of ToolTip get a non-null
            // value on this path.
            ToolTip = String.Empty;
        }

        #region IOxAddOnInformation Membres

        public string Text
        {
            get { return _Text; }
            [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
            internal set { _Text = value; }
        }

        public string ToolTip
        {
            get { return _ToolTip; }
            [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
            internal set { _ToolTip = value; }
        }

        public string Description
        {
            get { return _Description; }
            [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
            internal set { _Description = value; }
        }

        /// <summary>
        /// Only internal code can change this flag; neither constructor sets it.
        /// </summary>
        public bool Ignore
        {
            get { return _Ignore; }
            [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
            internal set { _Ignore = value; }
        }

        #endregion
    }
}
