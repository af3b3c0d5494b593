/*
 * Declares the public contract of a plugin identifier item. It covers the item's command info, its
 * component and optional sub-entry, visibility, ignore and container flags, and assembly grouping.
 * An internal extension adds the IITCObject contract and a method that attaches child command
 * nodes to a command tree.
 */
#region			/ / / / / / / / / / Libraries / / / / / / / / / /

using System;
using IxdeNia.Sys.ComposantModel;
using IxdeNia.Sys.ITCCollection.ITCGeneric;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxComponentModel.OxPlugIn;
using DordeVel.OxPlugIn.Resources;
using System.ComponentModel;

#endregion

namespace DordeVel.OxPlugIn
{
	#region "				-=-=-=-=-=- IOxPluginIdItem -=-=-=-=-=-			"

	public interface IOxPluginIdItem
	{
		bool IgnoredNodesContainer { get; set; }
		OxPluginIdInfoItem CommandIdInfo { get; }
		IComponent Component { get; }
		bool CreateSubEntry { get; set; }
		bool Ignore { get; set; }
		bool IsAddtionnalMenu { get; set; }
		bool IsEmpty { get; }
		bool IsSubEntry { get; }
		void Refresh();
		IComponent SubEntry { get; }
		Guid UId { get; set; }
        bool Visible { get; set; }
		bool IsDefaultContainer { get; set; }
        GroupByAssemblyDisplayMode GroupByAssemblyDisplay { get; set; }
        bool GroupByAssembly { get; set; }

	}
	
	#endregion
	
	#region "				-=-=-=-=-=- IOxPluginIdItem internal -=-=-=-=-=-			"

	internal interface _IOxPluginIdItem : IOxPluginIdItem, IITCObject 
	{
		/// <summary>
		/// Takes the target tree and an array of command nodes, so several children can be attached
		/// in one call.
		/// </summary>
		void AddChildCommandId(IOxTreeCommandId tree ,IOxCommandIdNode [] commandIdNodes);
    }
	
	#endregion
}
