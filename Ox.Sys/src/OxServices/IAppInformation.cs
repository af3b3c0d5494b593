/*
 * Exposes an application identifier, held as a string, for callers.
 */
using System;

namespace Ox.Sys.OxServices
{
    public interface IAppInformation 
    {
        String AppId { get; }
    }
}
