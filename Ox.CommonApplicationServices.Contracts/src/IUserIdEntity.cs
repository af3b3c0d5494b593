/*
 * Key entity holding only Email. User getters and UserDelete take it, and it is IDisposable.
 */
using System;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
    public interface IUserIdEntity : IValnetiaEntity, System.IDisposable
    {
        #region Attribute

        System.String Email { get; set; }

        #endregion
    }
}
