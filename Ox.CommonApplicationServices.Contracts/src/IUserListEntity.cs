/*
 * Settable modified-date bounds plus get-only UserList keys and Pagination. UserGetList both takes
 * and returns this type.
 */
using System;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
    public interface IUserListEntity : IEntity
    {
        #region Attribute

        DateTime LatestModifiedDateStart { get; set; }

        DateTime LatestModifiedDateEnd { get; set; }
        
        IUserIdEntity[] UserList { get; }
        
        IPaginationEntity Pagination { get; }

        #endregion
    }
}
