/*
 * Tree node for a single plug-in action: it keeps the plug-in node that declared it and, when
 * processed, gets that plug-in through the root tree's loader and passes it the action info.
 */
using Ox.Sys.OxServices.Contracts;
using System;
using System.Security.Permissions;

namespace Ox.Sys.OxComponentModel.OxPlugIn
{
	#region [OxPlugInActionNode]

	[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
	internal sealed class OxPlugInActionNode : OxCommandIdNode, IOxPlugInActionNode
	{
		private IOxPlugInNode _PlugInNode;

		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		public OxPlugInActionNode(IOxPlugInNode plugInNode, IOxPlugInActionInfo commandIdInfo, IOxTreeCommandId root)
			: base(commandIdInfo, root)
		{
			// A plug-in node is required, since Processing reads its plug-in info.
			if (plugInNode == null)
				throw new ModelException.OxArgumentNullException("plugInNode");
			this._PlugInNode = plugInNode;
		}

		#region IOxPlugInActionNode Members

		public IOxPlugInActionInfo ActionInfo
		{
			get
			{
				// The cast holds because the constructor only accepts an IOxPlugInActionInfo.
				return (IOxPlugInActionInfo)this.Id;
			}
		}

		public IOxPlugInNode PlugInNode
		{
			get
			{
				return this._PlugInNode;
			}
		}

		public IResult Processing()
		{
			// Enabled only checks that the root tree has a loader; with none, an
			// OxLoaderPlugInNotDefinedException names the command id and text.
			if (this.Enabled)
			{
				IOxPlugIn plugin;
				// An instance the loader has already loaded is reused; otherwise the loader
				// creates one with its identity context.
				if (this.Root.Loader.PlugInIsLoad(this._PlugInNode.PlugInInfo))
					plugin = this.Root.Loader.GetInstance(this._PlugInNode.PlugInInfo);
				else
					plugin = this.Root.Loader.CreateInstancePlugInOf(this.Root.Loader.IdentityContext, this._PlugInNode.PlugInInfo);
				return plugin.Processor.Processing(this.ActionInfo);
			}
			else
				throw new OxLoaderPlugInNotDefinedException(this.Id.CommandId.Id + " : " + this.Id.Text);
		}

		public bool Enabled
		{
			get
			{
				return this.Root.Loader != null;
			}
		}

		#endregion
	}

	#endregion

}
