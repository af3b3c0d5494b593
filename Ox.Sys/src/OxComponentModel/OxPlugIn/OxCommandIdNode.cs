/*
 * Wraps one command info as a node of a command tree, with a link to the tree it belongs to, a
 * parent that can be set only once, and a sub-tree of its own children. Hashing, text, equality
 * and ordering all use the wrapped info, so a node compares like its info.
 */
using IxdeNia.Sys.ITCReflection;
using Ox.Sys.OxServices.Contracts;
using System.Security.Permissions;
using IxdeNia.Sys.ITCCollection.ITCGeneric;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ITCReflection;

namespace Ox.Sys.OxComponentModel.OxPlugIn
{

	#region [OxCommandIdNode]

	[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
	internal class OxCommandIdNode : AbstractIdentifInstance<IOxCommandIdInfo, IOxCommandIdNode>, IOxCommandIdNode
	{

		/// <summary>
		/// Tree the node was built in; the plug-in subclasses reach the loader through it.
		/// </summary>
		private IOxTreeCommandId root;
		/// <summary>
		/// Sub-tree owned by this node; it is built with this node as its owner, so its AddNode
		/// gives each added node this node as Parent.
		/// </summary>
		private IOxTreeCommandId childs;
		private IOxCommandIdNode parent;

		protected override void ExpliciteDispose()
		{
			try
			{
				// The child tree is freed first, and the finally block still runs base disposal if
				// freeing throws.
				ClassUtils.FreeAndNull(ref childs);
			}
			finally
			{
				base.ExpliciteDispose();
			}
		}

		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		public OxCommandIdNode( IOxCommandIdInfo commandIdInfo, IOxTreeCommandId root)
			: base(commandIdInfo)
		{
			this.root = root;
			this.childs = new OxTreeCommandId(this);
		}

		#region [IOxCommandIdNode Members]

		public IOxTreeCommandId Root
		{
			get
			{
				return this.root;
			}
		}

		public IOxCommandIdNode Parent
		{
			get
			{
				return this.parent;
			}
			[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
			set
			{
				// Parent is write-once: after a non-null value any further set throws, so a node
				// hangs under one owner only; setting null leaves it settable.
				if (this.parent != null)
					throw new Sys.ModelException.OxReadOnlyPropertyException("Parent");
				this.parent = value;
			}
		}

		public IOxCommandIdNode[] Nodes
		{
			get
			{
				return this.childs.Nodes;
			}
		}

		public IOxCommandIdInfo Info
		{
			get
			{
				return this.Id;
			}
		}

        public IOxTreeCommandId Childs
        {
            get
            {
                return childs;
            }
        }
        
        #endregion

		#region ITCObject
		protected override int DoGetHashCode()
		{
			return this.Id.GetHashCode();
		}

		protected override string DoToString()
		{
			return this.Id.ToString();
		}
		#endregion

		/// <summary>
		/// Compares against an info, not a node, through the wrapped info's own Equals.
		/// </summary>
		protected override bool DoEquals(IOxCommandIdInfo other)
		{
			return this.Id.Equals(other);
		}

		protected override int DoCompareTo(IOxCommandIdInfo other)
		{
			return this.Id.CompareTo(other);
		}
	}

	#endregion

}
