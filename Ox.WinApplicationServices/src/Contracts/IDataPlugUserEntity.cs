/*
 * Extends the user and user-id contracts, plus ICloneable, with ids, app ids, an account number, a
 * sales rep counter and access rights. TemporaryEmail is a nullable bool, so it can be true, false
 * or unset.
 */
using System;
using Ox.CommonApplicationServices.Contracts;
using Ox.Sys.OxServices.Entity;

namespace Ox.WinApplicationServices.Contracts
{
    /// <summary>
    /// Interface standard d'un IDataPlugUserEntity.
    /// </summary>
    public interface IDataPlugUserEntity : IUserEntity, IUserIdEntity, ICloneable
    {
        int Id { get; set; }

        string ExternalID { get; set; }

        string AppID { get; set; }

        string UpdatedByAppID { get; set; }

        int? ValnetiaID { get; set; }

        string AccountNumber { get; set; }

        int SalesRepCounter { get; set; }

        string AccessRights { get; set; }

        bool? TemporaryEmail { get; set; }
    }
}
