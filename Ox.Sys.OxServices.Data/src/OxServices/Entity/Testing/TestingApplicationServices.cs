/*
 * Delegate shapes for calling application services with an IWSIdentity and an entity. Also a named
 * testing service that runs a test from a token, reports progress through StepProgressTesting, and
 * returns a string result.
 */
using System;
using Ox.Sys.OxServices.Entity.Testing;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts;
using IxdeNia.Sys.Utils;

namespace Ox.Sys.OxServices.Entity.Testing
{
    #region " ApplicationIdentityServicesSet "
    public delegate IDataResult<T> ApplicationIdentityServicesSet<T>(IWSIdentity identity)
        where T : IEntity;
    #endregion

    public delegate IDataResult<T> ApplicationServicesGet<T>(IWSIdentity identity, T entity)
        where T : IEntity;

    /// <summary>
    /// Unlike ApplicationServicesGet, this shape returns an Int32 result rather than the entity.
    /// </summary>
    public delegate IDataResult<Int32> ApplicationServicesSet<T>(IWSIdentity identity, T entity)
        where T : IEntity;

    public delegate IDataResult<TRESULT> InnerApplicationServices<T, TRESULT>(IWSIdentity identity, T entity)
        where T : IEntity
        where TRESULT : IEntity;

    /// <summary>
    /// Returns the IResult subtype directly instead of wrapping it in IDataResult.
    /// </summary>
    public delegate TRESULT InnerCallApplicationServices<T, TRESULT>(IWSIdentity identity, T entity)
        where T : IEntity
        where TRESULT : IResult;

}

namespace Ox.Sys.OxServices.Entity.Testing
{
    public interface ITestingApplicationServices : IDisposable
    {
        event ProcessTestingHandler StepProgressTesting;

        String Name { get; }


        IDataResult<String> Testing(String token);


    }
}
