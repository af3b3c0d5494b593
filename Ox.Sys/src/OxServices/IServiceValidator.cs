/*
 * Property validator: CanValidate reports whether it handles a property, and Validate checks a
 * value and returns an IResult.
 */
using System;
using Ox.Sys.OxServices.Contracts;

namespace Ox.Sys.OxServices
{
    public interface IServiceValidator : IDisposable
    {
        bool CanValidate(IServicePropertyInfos servicePropertyInfos);
        IResult Validate(IServicePropertyInfos servicePropertyInfos, Object value);
    }
}
