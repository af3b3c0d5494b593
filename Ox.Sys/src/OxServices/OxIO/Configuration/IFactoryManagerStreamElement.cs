/*
 * Configuration element carrying a settable Type for a stream manager factory.
 */
using System;

namespace Ox.Sys.OxServices.OxIO.Configuration
{
    public interface IFactoryManagerStreamElement
    {
        Type TypeOf { get; set; }
    }
}
