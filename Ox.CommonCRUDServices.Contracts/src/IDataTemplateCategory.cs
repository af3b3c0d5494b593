/*
 * Selects templates by category type and optional language. The object is IDisposable, so release
 * it with using or Dispose.
 */
using System;
using Ox.InternalConstants.WebServiceCRUD;
using Ox.Sys.OxServices.Data;
using Ox.CommonCRUDServices.Contracts;
#region Namespace Directives

#endregion

namespace Ox.CommonCRUDServices.Contracts
{
    #region IDataTemplateCategory
    public interface IDataTemplateCategory : IDisposable
    {
        #region Members
        CategoryType CategoryType { get; set; }
        int? LangId { get; set; }
        /// <summary>
        /// Read-only, so the value comes from the implementer, and the contract does not tie it to
        /// LangId being null.
        /// </summary>
        bool AllLanguage { get;  }
        #endregion Members
    }
    #endregion
}
