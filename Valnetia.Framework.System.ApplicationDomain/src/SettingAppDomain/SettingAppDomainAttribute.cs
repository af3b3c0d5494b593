/*
 * Lets an assembly declare its application-domain settings with a single assembly-level attribute.
 * The constructor starts from OxRootSettingAppDomain.InnerDefault(), and the named properties
 * write straight into that settings object. GetSetting then attaches an identity and hands the
 * object over once.
 */
using System;
using Ox.Sys;
using Ox.Sys.ApplicationDomain;
using Ox.Sys.OxComponentModel;
using Ox.Sys.ModelException;
using System.Security.Permissions;

namespace Ox.Sys.ApplicationDomain.SettingAppDomain
{
	[AttributeUsage(AttributeTargets.Assembly,
		AllowMultiple = false,
		Inherited	  = false)]
	public sealed class SettingAppDomainAttribute : OxBaseAttribute
	{
		private OxRootSettingAppDomain setting;

		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		public static IOxSettingAppDomain GetDefault(IOxIdentityAppDomain uid)
		{
			return OxRootSettingAppDomain.Default(uid);
		}

		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		internal IOxSettingAppDomain GetSetting(IOxIdentityAppDomain uid)
		{
			// One use only: the finally block clears the field even after a successful return, so
			// a second call, or any property access afterwards, throws NullReferenceException.
			try
			{
				setting.SetIdentity(uid);

				return setting;
			}
			finally
			{
				setting = null;
			}
		}

		public SettingAppDomainAttribute()
		{
			setting = OxRootSettingAppDomain.InnerDefault();
		}

		// Properties

		public bool AllowPlugin
		{
			// Each property reads and writes the shared settings object directly, so values set in
			// the attribute usage end up in what GetSetting returns.
			get { return setting.AllowPlugin; }
			set { setting.AllowPlugin = value; }
		}

		public Type FactoryLoaderPlugIn
		{
			get { return setting.FactoryLoaderPlugIn; }
			set { setting.FactoryLoaderPlugIn = value; }
		}

		public int MaxAppDomain
		{
			get { return setting.MaxAppDomain; }
			set { setting.MaxAppDomain = value; }
		}

		public int DepthMax
		{
			get { return setting.DepthMax; }
			set { setting.DepthMax = value; }
		}

		public OxCommunicationMode Mode
		{
			get { return setting.Mode; }
			set { setting.Mode = value; }
		}

	}

}
