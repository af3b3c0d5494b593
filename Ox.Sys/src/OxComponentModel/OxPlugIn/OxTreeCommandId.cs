using Ox.Sys.OxComponentModel.OxPlugIn;
using System.ComponentModel;
using System.Collections.Generic;
using Ox.Sys.ModelException;
using IxdeNia.Sys.ITCRemoting;
using IxdeNia.Sys.ComposantModel;
using IxdeNia.Sys.ITCCollection.ITCGeneric;
using IxdeNia.Sys.ITCReflection;
using IxdeNia.Sys.Utils;
using System.Security.Permissions;

namespace Ox.Sys.OxComponentModel.OxPlugIn
{
	#region [OxTreeCommandId]

	using Ox.Sys.OxComponentModel.OxPlugIn;
	using System;

	/// <summary>
	/// Représente un arbre des commandes disponibles.
	/// <para>
	/// <see cref="OxTreeCommandId"/> est un contact reconnu par 
	/// un  <see cref="Ox.Sys.OxServices.Contracts.IOxPlugIn"/>.
	/// </para>
	/// </summary>
	/// <remarks>
	/// On a deux cas d'éxécution des deux cas d'éxécution de <see cref="OxTreeCommandId"/>
	/// selon que <see cref="OxTreeCommandId"/> est appelé à partir d'une instance de <see cref="IOxPlugInLoader"/>
	/// ou non.
	/// <para>Tout d'abord on part du principe que ce contact doit prendre en charge
	/// les contact menu des <see cref="Ox.Sys.OxServices.Contracts.IOxPlugIn"/>,
	/// chargé par un <see cref="IOxPlugInLoader"/>.</para>
	/// <para>
	/// les libellés sont parcourus à partir de <see cref="IOxPlugInServices"/>
	/// et trié par un <see cref="Ox.Sys.OxComponentModel.OxPlugIn.OxTreeCommandId"/>. Il s'agit des tables d'enregistrement
	/// de IOxPlugIn et des commandes disponibles pour chaque IOxPlugIn.
	/// 
	/// 
	/// A la racine ce contact contient des groupes de menu, par exemple, les commandes standard
	/// et des instances de  <see cref="Ox.Sys.OxServices.Contracts.IOxPlugIn"/> : 
	/// sous branche des <see cref="Ox.Sys.OxServices.Contracts.IOxPlugIn"/> pour chaque groupe.
	/// </para>
	/// <para>
	/// Dans l'autre cas d'utilisation, <see cref="OxTreeCommandId"/> met juste à leur disposition
	/// les libellés dont il a besoin.
	/// </para>
	/// <para>
	/// Un <see cref="OxTreeCommandId"/> peut aussi gérer des sous commandes.
	/// </para>
	/// </remarks>
	[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
	internal sealed class OxTreeCommandId : AbstractIdentifInstance<IOxCommandIdInfo, IOxTreeCommandId>, IOxTreeCommandId
	{

		/// <summary>
		/// flatHierarchicalNodes holds every non-ignored node, nodes holds the top level, notLinked
		/// holds nodes whose menu group was not found, and ignorednodes holds the ignored ones.
		/// </summary>
		private ITCList<IOxCommandIdNode> flatHierarchicalNodes, nodes, notLinked, ignorednodes;
		private IOxCommandIdNode _OwnerItem;
		private bool isLinked;
		private IOxPlugInLoader loader;
		private IOxPlugInServices service;
		private bool isDefaultCommandId;
		private _EventTreeCommandId _Events;


		/// <summary>
		/// Makes nodes for the commands and returns the new non-ignored ones, or null when the
		/// array is empty or null. A duplicate either throws or is skipped, as throwErrorIfExist
		/// says; ignored items never go through the duplicate check.
		/// </summary>
		private static IOxCommandIdNode[] AddNodes(OxTreeCommandId _This, IOxCommandIdInfo[] commands, bool throwErrorIfExist)
		{
			if (CollectionUtils.IsElementArray(commands))
			{
				ITCList<IOxCommandIdNode> lst_nodes = new ITCList<IOxCommandIdNode>(commands.Length);
				try
				{
					foreach (IOxCommandIdInfo item in commands)
					{
						if (!item.Ignore)
						{
							if (_This.flatHierarchicalNodes.Contains(item))
							{
								if (throwErrorIfExist)
									throw new OxDuplicateMenuGroupException(item.Id.ToString() + " : " + item.Text);
								else
									continue;
							}
							else
							{
								OxCommandIdNode node = NewOxCommandIdNode(_This, item);
								_This.flatHierarchicalNodes.Add(node);
								lst_nodes.Add(node);
							}
						}
						else
						{
							OxCommandIdNode node = NewOxCommandIdNode(_This, item);
							_This.ignorednodes.Add(node);
						}
					}
					return lst_nodes.Extract();
				}
				finally
				{
					ClassUtils.FreeAndNull(ref lst_nodes);
				}
			}
			return null;
		}

		/// <summary>
		/// Action infos are refused here, because action nodes need their plug-in node and are
		/// built only through OxPlugInNode.
		/// </summary>
		private static OxCommandIdNode NewOxCommandIdNode(OxTreeCommandId _This, IOxCommandIdInfo command)
		{
			if (command is IOxPlugInActionInfo)
				throw new Ox.Sys.ModelException.OxNotImplementedException("IOxPlugInActionInfo");
			else if (command is IOxPlugInInfo)
				return new OxPlugInNode((IOxPlugInInfo)command, _This);
			else
				return new OxCommandIdNode(command, _This);
		}

		/// <summary>
		/// Places each node: at the top level when its menu group is the root's id or empty, under
		/// the node whose id matches its menu group, or else at the top level and in notLinked as
		/// well.
		/// </summary>
		private static void LinkNodes(OxTreeCommandId _This, IEnumerable<IOxCommandIdNode> nodesNotLinled)
		{
			using (MenuGroupPredicate predicate = new MenuGroupPredicate(nodesNotLinled))
			{
				foreach (IOxCommandIdNode item in nodesNotLinled)
					if (item.Id.CommandId.MenuGroup == _This.Root.CommandId.Id || item.Id.CommandId.MenuGroup == Guid.Empty)
						_This.nodes.Add(item);
					else
					{
						predicate.SetValue = item;
						// Only flatHierarchicalNodes is searched, so a node whose group is ignored
						// ends up in notLinked.
						IOxCommandIdNode node = _This.flatHierarchicalNodes.Find(predicate);
						if (node != null)
							node.Childs.AddNode(item);
						else
						{
							_This.notLinked.Add(item);
							_This.nodes.Add(item);
						}
					}
			}
		}


		#region AbstracIdentifInstance Members
		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		protected override void DoExpliciteDispose(ref IOxCommandIdInfo id)
		{
			try
			{
				// A root info made by this tree's own default constructor is freed here; an info
				// passed in from outside only has its remoting reference released.
				if (this.isDefaultCommandId)
					ClassUtils.FreeAndNull(ref id);
				else
				{
					ITCRemotingServicesHelper.FreeObjRefForProxy(id);
					id = null;
				}
				// The flat and ignored lists own the nodes and free them; nodes and notLinked only
				// share those nodes and are just cleared.
				ITCRemotingServicesHelper.FreeAll(this.flatHierarchicalNodes.Extract());
				ClassUtils.FreeAndNull(ref this.flatHierarchicalNodes);
				ITCRemotingServicesHelper.FreeAll(this.ignorednodes.Extract());
				ClassUtils.FreeAndNull(ref this.ignorednodes);
				this.nodes.Clear(false);
				ClassUtils.FreeAndNull(ref this.nodes);
				this.notLinked.Clear(false);
				ClassUtils.FreeAndNull(ref this.notLinked);

				ClassUtils.FreeAndNull(ref this._Events);
			}
			finally
			{
				base.DoExpliciteDispose(ref id);
			}
		}

		/// <summary>
		/// Plug-ins go in first, along with their actions, so menu groups that come later with a
		/// repeated id are caught as duplicates. Declared menu groups throw on a duplicate;
		/// additional menus skip it.
		/// </summary>
		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		private void SetInitTree(IOxPlugInInfo[] plugins, IOxCommandIdInfo[] menuGroup, params IOxCommandIdInfo[] additionnalMenu)
		{
			foreach (IOxPlugInInfo plugin in plugins)
			{
				OxPlugInNode node = new OxPlugInNode(plugin, this);
				if (!plugin.Ignore)
					this.flatHierarchicalNodes.Add(node);
				else
					this.ignorednodes.Add(node);
				// Ignored actions of a plug-in that is not ignored still go to the ignored list,
				// and the active actions of an ignored plug-in still go to the flat list.
				this.flatHierarchicalNodes.AddRange(node.ActionNode);
				this.ignorednodes.AddRange(node.IgnoredNodes);
			}
			AddNodes(this, menuGroup, true);
			AddNodes(this, additionnalMenu, false);
		}

		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		private OxTreeCommandId(IOxPlugInServices service, IOxCommandIdInfo commandIdInfo, bool isDefaultCommandId)
		{
			// The lists are created before the service check, so dispose finds them even when
			// construction throws.
			this.nodes = new ITCList<IOxCommandIdNode>();
			this.notLinked = new ITCList<IOxCommandIdNode>();
			this.flatHierarchicalNodes = new ITCList<IOxCommandIdNode>();
			this.ignorednodes = new ITCList<IOxCommandIdNode>();
			if (service == null)
				throw new ModelException.OxArgumentNullException("service");
			this.service = service;
			this.isDefaultCommandId = isDefaultCommandId;
			if (isDefaultCommandId)
				this.SetId(this.service.FactoryCommandIdInfo.NewEmptyCommandIdInfo(this.service));
			else
				this.SetId(commandIdInfo);
			this._Events = new _EventTreeCommandId(this);
		}


		#endregion

		/// <summary>
		/// Création d'un nouvelle objet  <see cref="OxTreeCommandId"/> par défaut.
		/// </summary>
		/// <param name="commandIdInfo">Un informations sur cet <see cref="IOxTreeCommandId"/>.</param>
		/// <param name="loader">Un <see cref="IOxPlugInLoader"/> qui va expoter les libellés (Texte, Image, Raccourci, Séparateur) qu'il connait.</param>

		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		public OxTreeCommandId(IOxCommandIdInfo commandIdInfo, IOxPlugInLoader loader)
			: this(loader.Service, commandIdInfo, false)
		{
			if (loader == null)
				throw new ModelException.OxArgumentNullException("loader");
			this.loader = loader;
			this.SetInitTree(loader.Plugins, loader.DeclaredMenuGroup);
		}

		/// <summary>
		/// Création d'un nouvelle objet <see cref="OxTreeCommandId"/> à partir d'une  <see cref="IOxPlugInLoader"/>.
		/// </summary>
		/// <param name="commandIdInfo">Un informations sur cet <see cref="IOxTreeCommandId"/>.</param>
		/// <param name="loader">Un <see cref="IOxPlugInLoader"/> qui va expoter les libellés (Texte, Image, Raccourci, Séparateur) qu'il connait.</param>
		/// <param name="menuGroup">Groupe de menu additionnel</param>

		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		public OxTreeCommandId(IOxCommandIdInfo commandIdInfo, IOxPlugInLoader loader, IOxCommandIdInfo[] menuGroup)
			: this(loader.Service, commandIdInfo, false)
		{
			if (loader == null)
				throw new ModelException.OxArgumentNullException("loader");
			this.loader = loader;
			this.SetInitTree(loader.Plugins, loader.DeclaredMenuGroup, menuGroup);
		}

		/// <summary>
		/// Création d'un nouvelle objet  <see cref="OxTreeCommandId"/> à partir d'une  <see cref="IOxPlugInLoader"/>.
		/// </summary>
		/// <param name="loader">Un <see cref="IOxPlugInLoader"/> qui va expoter les libellés (Texte, Image, Raccourci, Séparateur) qu'il connait.</param>
		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		public OxTreeCommandId(IOxPlugInLoader loader)
			: this(loader.Service, null, true)
		{
			this.loader = loader;
			this.SetInitTree(loader.Plugins, loader.DeclaredMenuGroup);
		}

		/// <summary>
		/// Création d'un nouveau <see cref="OxTreeCommandId"/>.
		/// </summary>
		/// <param name="service">Le service qui prend en charge cet objet.</param>
		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		public OxTreeCommandId(IOxPlugInServices service, IOxPlugInInfo[] plugins, IOxCommandIdInfo[] menuGroup)
			: this(service, null, true)
		{
			this._OwnerItem = null;
			this.SetInitTree(plugins, menuGroup);
		}

		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		public OxTreeCommandId(IOxCommandIdNode ownerItem)
			: this(ownerItem.Root.Service, ownerItem.Id, false)
		{
			this._OwnerItem = ownerItem;
			this.loader = this._OwnerItem.Root.Loader;
		}

		/// <summary>
		/// Linking is lazy and runs once, on the first read of Nodes, Count or IsEmpty. Nodes added
		/// before that are linked in this first pass.
		/// </summary>
		private void Linked()
		{
			if (this.isLinked)
				return;
			LinkNodes(this, this.flatHierarchicalNodes);
			this.isLinked = true;
		}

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

		protected override bool DoEquals(IOxCommandIdInfo other)
		{
			return this.Id.Equals(other);
		}

		protected override int DoCompareTo(IOxCommandIdInfo other)
		{
			return this.Id.CompareTo(other);
		}

		#region IOxTreeCommandId Members

		/// <summary>
		/// Une liste de <see cref="IOxCommandIdNode"/> qui agrège tous les groupes de menu.
		/// <para>
		/// On y trouve tous les groupes de menu
		/// (Standard+ Instance de groupe de menu de type <see cref="IOxMenuGroupInformation"/>
		/// + <see cref="IOxPlugIn"/> + Tous les <see cref="IOxCommandIdInfo"/> sous tous les groupes)
		/// organisé sous forme d'arbre à plusieurs embranchements.
		/// </para>
		/// </summary>
		[TypeConverter(typeof(ITCPolymorphArrayConverter))]
		[ITCDisplayValueExpandableObjectConverterAttribute("AllNode")]
		public IOxCommandIdNode[] FlatHierarchical
		{
			get
			{
				return this.flatHierarchicalNodes.ToArray();
			}
		}

		/// <summary>
		/// <see cref="IOxPlugIn"/> sans groupe de menu associé.
		/// </summary>
		[TypeConverter(typeof(ITCPolymorphArrayConverter))]
		[ITCDisplayValueExpandableObjectConverterAttribute("NotLinked")]
		public IOxCommandIdNode[] NotLinked
		{
			get
			{
				return this.notLinked.ToArray();
			}
		}

		/// <summary>
		/// Liste de tous les groupes de menu de premier niveau.
		/// </summary>
		[TypeConverter(typeof(ITCPolymorphArrayConverter))]
		[ITCDisplayValueExpandableObjectConverterAttribute("Nodes")]
		public IOxCommandIdNode[] Nodes
		{
			get
			{
				// The count and emptiness properties also link first, so they agree with Nodes.
				this.Linked();
				return this.nodes.ToArray();
			}
		}

		/// <summary>
		/// Une référence contextuelle où se trouve cette instance.
		/// </summary>
		public IOxCommandIdNode OwnerItem
		{
			get
			{
				return this._OwnerItem;
			}
		}

		/// <summary>
		/// Ajouter un nouveau <see cref="IOxCommandIdNode"/> à  <see cref="Nodes"/>.
		/// </summary>
		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		public void AddNode(IOxCommandIdNode node)
		{
			// Setting Parent throws if the node already has one, which stops a node from being
			// attached twice.
			node.Parent = this._OwnerItem;
			this.nodes.Add(node);
		}

		/// <summary>
		/// Le <see cref="IOxPlugInLoader"/> utilisé par cette instance.
		/// <para>
		/// Un <see cref="IOxPlugInLoader"/> va expoter les libellés 
		/// (Texte, Image, Raccourci, Séparateur) qu'il connait.
		/// </para>
		/// </summary>
		public IOxPlugInLoader Loader
		{
			get
			{
				return this.loader;
			}
		}

		/// <summary>
		/// Liste des <see cref="IOxPlugIn"/> qui seront ignoré.
		/// </summary>
		[TypeConverter(typeof(ITCPolymorphArrayConverter))]
		[ITCDisplayValueExpandableObjectConverterAttribute("IgnoredNodes")]
		public IOxCommandIdNode[] IgnoredNodes
		{
			get
			{
				return this.ignorednodes.ToArray();
			}
		}
		#endregion

		#region IOxTreeCommandId

		public IOxCommandIdInfo Root
		{
			get
			{
				return this.Id;
			}
		}

		/// <summary>
		/// Le service qui gère ce contact (<see cref="OxTreeCommandId"/>).
		/// </summary>
		[Browsable(false)]
		public IOxPlugInServices Service
		{
			get
			{
				return this.service;
			}
		}

		/// <summary>
		/// Ajouter ou mettre à jour une collection des informations des commandes.
		/// </summary>
		public void AddCommandIdInfo(IOxCommandIdInfo[] commands)
		{
			if (CollectionUtils.IsElementArray(commands))
			{
				// Once the tree is linked, new nodes are linked right away, but only against what the
				// flat list holds now; a group that shows up later does not adopt them.
				IOxCommandIdNode[] lstNewNode = AddNodes(this, commands, true);
				if (this.isLinked)
					LinkNodes(this, lstNewNode);
				this._Events.DoNodeAdded(lstNewNode);
			}
			else
				throw new ModelException.OxArgumentException("commands is empty");
		}

		/// <summary>
		/// Ajouter ou mettre à jour une information des commandes.
		/// </summary>
		public void AddCommandIdInfo(IOxCommandIdInfo commandIdInfo)
		{
			if (commandIdInfo == null)
				throw new ModelException.OxArgumentNullException("commandIdInfo");
			this.AddCommandIdInfo(CollectionUtils.NewArray<IOxCommandIdInfo>(commandIdInfo));
		}

		public bool EnabledEvents { get { return true; } }

		public IOxEventTreeCommandId Events
		{
			get
			{
				return this._Events;
			}
		}

		/// <summary>
		/// Tous les <see cref="IOxPlugInLoader"/> contient au moin une action.
		/// </summary>
		public bool IsEmpty
		{
			get
			{
				this.Linked();
				return nodes.Count <= 0;
			}
		}

		/// <summary>
		/// Le nombre total des principaux groupes de menu.
		/// </summary>
		public int Count
		{
			get
			{
				this.Linked();
				return nodes.Count;
			}
		}

		/// <summary>
		/// Le nombre total de <see cref="IOxPlugIn"/> + <see cref="IOxCommandId"/>.
		/// </summary>
		public int TotalNode
		{
			get
			{
				return flatHierarchicalNodes.Count;
			}
		}

		/// <summary>
		/// Le nombre total de <see cref="IOxPlugIn"/> ignoré + <see cref="IOxCommandId"/> ignoré.
		/// </summary>
		public int TotalIgnoredNode
		{
			get
			{
				return ignorednodes.Count;
			}
		}

		/// <summary>
		/// Le nombre total de <see cref="IOxPlugIn"/> pas associé à un groupe de menu.
		/// </summary>
		public int TotalNotLinked
		{
			get
			{
				return notLinked.Count;
			}
		}

		#endregion

		#region [MenuGroupPredicate]

		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		private sealed class MenuGroupPredicate : ITCAbstractPredicate<IOxCommandIdNode, IOxCommandIdNode>
		{
			public IOxCommandIdNode SetValue
			{
				set
				{
					this.Value = value;
				}
			}
			protected override bool LockValue
			{
				get
				{
					return false;
				}
			}

			[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
			public MenuGroupPredicate(IEnumerable<IOxCommandIdNode> values)
				: base(values)
			{
			}

			/// <summary>
			/// Matches a candidate group whose id equals the menu group of the node being placed.
			/// </summary>
			protected override bool FctPredicate(IOxCommandIdNode val)
			{
				return this.Value.Info.CommandId.MenuGroup == val.Info.CommandId.Id;
			}
		}
		#endregion
	}
	#endregion

}
