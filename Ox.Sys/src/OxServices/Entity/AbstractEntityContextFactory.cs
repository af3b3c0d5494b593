/*
 * Generic abstract base for entity factories built on AbstractFactoryWSDataContext; each subclass
 * hands its type argument T to that base as a Type.
 */
using System;

using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts;

namespace Ox.Sys.OxServices.Entity
{
    [Serializable]
    public abstract class AbstractEntityContextFactory<T> : AbstractFactoryWSDataContext, IOxEntityFactory
    {
        #region constructor

        protected AbstractEntityContextFactory() :base(typeof(T))
        { }

        #endregion constructor
    }
}
