/*
 * Describes a command entry that knows which Form type it opens and how it is shown, and can
 * construct a fresh instance of that form.
 */
#region / / / / / / / / / / Using directives / / / / / / / / / / 

using System;
using System.Windows.Forms;
using Ox.Sys.OxComponentModel.OxPlugIn;
#pragma warning disable 1591

#endregion

namespace DordeVel.OxPlugIn.UI
{
	#region "				-=-=-=-=-=- IOxModalFormIdInfo -=-=-=-=-=-			"

	public interface IOxModalFormIdInfo : IOxCommandIdInfo
	{
		Type TypeOfForm { get; }
		OxPlugInFormType FormType { get; }
		Form NewForm();
	}

	#endregion
}
