/*
 * Declares the members that code outside the main form uses to reach it: the plug-in tool strip,
 * the plug-in loader and a set of menu items exposed by name. All of them are get-only, so callers
 * can change the items' state, such as visibility, but not replace them.
 */
using System.Windows.Forms;
using DordeVel.OxPlugIn;
using Ox.Sys.ApplicationDomain;

namespace Ox.DataPlug.Application.Forms
{
    /// <summary>
    /// Having no access modifier, the interface is internal and can only be used inside this
    /// assembly.
    /// </summary>
    interface IOxMainForm
    {
        OxToolStripPlugin ToolStripPlugin { get;}
        OxPlugInComponent PlugInLoader { get;}
        ToolStripMenuItem Sagei7GestionCommercialev9ToolStripMenuItem { get;}
        System.Windows.Forms.ToolStripMenuItem Sage100GestionCommerciale_100_c_v6_ToolStripMenuItem { get;}
        System.Windows.Forms.ToolStripMenuItem Sage100GestionCommerciale_100_c_v5_ToolStripMenuItem { get;}
        System.Windows.Forms.ToolStripMenuItem Sage100GestionCommerciale_100_c_v3_ToolStripMenuItem { get;}
        System.Windows.Forms.ToolStripMenuItem Sage100GestionCommerciale_100_c_v7_ToolStripMenuItem { get;}
        System.Windows.Forms.ToolStripMenuItem Sage100GestionCommerciale_100_c_v8_ToolStripMenuItem { get;}
        System.Windows.Forms.ToolStripMenuItem SageUK2017ToolStripMenuItem { get;}
        System.Windows.Forms.ToolStripMenuItem CielToolStripMenuItem { get;}
        System.Windows.Forms.ToolStripMenuItem SageUK2018ToolStripMenuItem { get;}
        System.Windows.Forms.ToolStripMenuItem SageUK2019ToolStripMenuItem { get;}
        System.Windows.Forms.ToolStripMenuItem SageUK2020ToolStripMenuItem { get;}
        System.Windows.Forms.ToolStripMenuItem SageUK2021ToolStripMenuItem { get;}
        System.Windows.Forms.ToolStripMenuItem SageUK2022ToolStripMenuItem { get;}
        System.Windows.Forms.ToolStripMenuItem TechnicalMenu { get;}
        System.Windows.Forms.ToolStripMenuItem SageMurano_ToolStripMenuItem { get; }
        System.Windows.Forms.ToolStripMenuItem SageUK200ToolStripMenuItem { get; }
        System.Windows.Forms.ToolStripMenuItem EBPToolStripMenuItem { get; }
        System.Windows.Forms.ToolStripMenuItem OpenScriptToolStripMenuItem { get; }
    }
}
