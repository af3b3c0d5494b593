#region

using System;

using IxdeNia.Sys.Utils;

#endregion

namespace Ox.Sys.OxServices.Entity.Services
{
    /// <summary>
    /// Fondation de tous les services implémentés dans l'Architechture
    /// </summary>
    public abstract class BaseApplicationService : OxAbstractService, IApplicationService
    {
        protected BaseApplicationService() { }

        [Obsolete]
        #region methodes protected static

        /// <summary>
        /// Clone <paramref name="entity"/> et renvoie une nouvelle instance de cette entité.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="entity"></param>
        /// <returns></returns>
        protected static T NewEntity<T>(T entity)
        {
            // Uses the runtime type, not T, so a derived entity passed as its base type produces
            // the derived type.
            if (entity != null)
            { return (T)entity.GetType().NewInstance(true); }

            return default(T);
        }
        #endregion methodes protected static
    }
}
