/*
 * Four points around showing and closing a form, each before or after.
 */
using System;

namespace DordeVel.Scheduling
{
    #region Source
    [Serializable()]
    public enum SyncFormType {
        BeforShowForm,
        AfterShowForm, 
        BeforeCloseForm, 
        AfterCloseForm
    }
    #endregion


}
