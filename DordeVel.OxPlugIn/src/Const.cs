/*
 * Enumerations used across the plug-in layer: how ignored nodes are displayed, which property of a
 * plugin item is meant, flag filters for tool strip items, how assembly groups are titled, and
 * which component property is addressed.
 */
#region			/ / / / / / / / / / Libraries / / / / / / / / / / 

using System;
using IxdeNia.Sys.ITCCollection.ITCGeneric;
using DordeVel.OxPlugIn.Resources;
#endregion

#pragma warning disable 1591

namespace DordeVel.OxPlugIn
{
	[Serializable]
	public enum DisplayIgnoredNodeMode
	{
		Never = 0
        , All = 1
        , Debug = 2
    }
	
	[Serializable]
	internal enum PropertyPluginIdItem { CreateSubEntry, IsAddtionnalMenu, Text, ToolTip, IsEmpty, IgnoredNodesContainer , IsDefaultContainer
																									  , GroupByAssemblyDisplay, GroupByAssembly}
	
	[Serializable]
	[Flags]
	internal enum ToolStripPluginFilter { AddtionnalMenu = 1, IgnoredNodesContainer = 2, IsNotEmpty = 4, IsEmpty = 8, IsDefaultContainer = 16}
		
	[Serializable]
	public enum GroupByAssemblyDisplayMode	{ Title = 0, ApplicationName = 1, AssemblyTitle = 2, CallBack = 3 }
	
	[Serializable]
	internal enum ComponentProperty { Text = 0, Visible = 1, ToolTip = 2}
	
}
