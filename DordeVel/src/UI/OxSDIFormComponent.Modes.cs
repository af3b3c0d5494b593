/*
 * Two enums for SDI form components. One says whether styles use default or managed values; the
 * other says whether a form is shown modally or as SDI.
 */
using System;
using DordeVel.Configuration;

using System.Security.Permissions;

using System.Windows.Forms;
using System.Drawing.Design;
using DordeVel.UI.UIInterfaces;
using Ox.Sys.OxServices;

namespace DordeVel.UI
{
    #region Source

    [Serializable()]
    public enum ManagedStyleSDIFormType
    {
        DefaultValues,
        ManagedValues
    }

    [Serializable()]
    public enum FormViewMode
    {
        Modal,
        SDI
    }

    #endregion

}
