/*
 * Adds the reflection member being described to the runtime name, description and caption.
 */
using System;
using System.Reflection;
using IxdeNia.Sys.Interfaces;

namespace IxdeNia.Sys.ITCReflection
{
    public interface IITCInstanceInfo : 
        IITCRuntimeInfo, 
        IDisposable
    {
        MemberInfo AboutMember { get; }
    }
}
