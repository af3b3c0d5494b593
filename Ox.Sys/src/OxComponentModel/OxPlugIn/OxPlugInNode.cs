/*
 * Tree node for a plug-in: from the info's action list it builds one action node per action, split
 * into active and ignored lists. Processing needs a loader on the root tree and an action found in
 * the active list; InnerProcessing then reuses or creates the plug-in through that loader and
 * hands it the action info. The tree's SetInitTree copies ActionNode and IgnoredNodes into its own
 * flat and ignored lists.
 */
using Ox.Sys.OxServices.Contracts;
using System;
using System.Security.Permissions;
using IxdeNia.Sys.ITCCollection.ITCGeneric;
using IxdeNia.Sys.Utils;

namespace Ox.Sys.OxComponentModel.OxPlugIn
{
	#region [OxPlugInNode]

	[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
	internal sealed class OxPlugInNode : OxCommandIdNode, IOxPlugInNode
	{

		/// <summary>
		/// Actions whose Ignore flag is false; only these can be processed.
		/// </summary>
		private ITCList<IOxPlugInActionNode> _ActionNode;
		private ITCList<IOxPlugInActionNode> _IgnoredNodes;

		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		private IResult InnerProcessing(IOxPlugInActionInfo actioninfo)
		{
			IOxPlugIn plugin;
			if (this.Root.Loader.PlugInIsLoad(this.PlugInInfo))
				plugin = this.Root.Loader.GetInstance(this.PlugInInfo);
			else
				plugin = this.Root.Loader.CreateInstancePlugInOf(this.Root.Loader.IdentityContext, this.PlugInInfo);
			return plugin.Processor.Processing(actioninfo);
		}

		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		protected override void ExpliciteDispose()
		{
			try
			{
				// Both lists are emptied and freed here; the action nodes also sit in the owning
				// tree's lists, which free them in its own disposal.
				this._ActionNode.Clear(false);
				ClassUtils.FreeAndNull(ref this._ActionNode);
				this._IgnoredNodes.Clear(false);
				ClassUtils.FreeAndNull(ref this._IgnoredNodes);
			}
			finally
			{


				base.ExpliciteDispose();
			}
		}

		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		public OxPlugInNode(IOxPlugInInfo plugInInfo, IOxTreeCommandId root)
			: base(plugInInfo, root)
		{
			// Each list is sized to the full action count, since every action lands in exactly one
			// of them; for example 3 actions with 1 ignored give 2 active and 1 ignored.
			this._ActionNode = new ITCList<IOxPlugInActionNode>(plugInInfo.Actions.Length);
			this._IgnoredNodes = new ITCList<IOxPlugInActionNode>(plugInInfo.Actions.Length);
			foreach (IOxPlugInActionInfo info in plugInInfo.Actions)
			{
				// Each action node shares this node and the same root, so it resolves the loader
				// the same way.
				OxPlugInActionNode node = new OxPlugInActionNode(this, info, root);
				if (info.Ignore)
					this._IgnoredNodes.Add(node);
				else
					this._ActionNode.Add(node);
			}
		}

		#region IOxPlugInNode Members

		public IOxPlugInInfo PlugInInfo
		{
			get
			{
				return (IOxPlugInInfo)this.Id;
			}
		}

		/// <summary>
		/// Returns a new array on each call, not the list itself.
		/// </summary>
		public IOxPlugInActionNode[] ActionNode
		{
			get
			{
				return this._ActionNode.ToArray();
			}
		}

		public bool Enabled
		{
			get
			{
				return this.Root.Loader != null;
			}
		}

		public IResult Processing(IOxPlugInActionInfo action)
		{
			if (this.Enabled)
			{
				// Ignored actions and unknown actions are not found in the active list and throw
				// OxPlugInActionNodeNotDefinedException.
				if (this._ActionNode.Contains(action))
					return this.InnerProcessing(action);
				else
					throw new OxPlugInActionNodeNotDefinedException(this.Id.CommandId.Id + " : " + this.PlugInInfo.PlugInType.FullName);
			}
			else
				throw new OxLoaderPlugInNotDefinedException(this.Id.CommandId.Id + " : " + this.PlugInInfo.PlugInType.FullName);
		}

		/// <summary>
		/// Same checks as the info overload, but matches the node itself and then passes its
		/// ActionInfo.
		/// </summary>
		public IResult Processing(IOxPlugInActionNode action)
		{
			if (this.Enabled)
			{
				if (this._ActionNode.Contains(action))
					return this.InnerProcessing(action.ActionInfo);
				else
					throw new OxPlugInActionNodeNotDefinedException(this.Id.CommandId.Id + " : " + this.PlugInInfo.PlugInType.FullName);
			}
			else
				throw new OxLoaderPlugInNotDefinedException(this.Id.CommandId.Id + " : " + this.PlugInInfo.PlugInType.FullName);
		}

		public IOxCommandIdNode[] IgnoredNodes
		{
			get
			{
				// Ignored action nodes, returned as a fresh array typed as plain command nodes.
				return this._IgnoredNodes.ToArray();
			}
		}
		#endregion
	}

	#endregion

}
