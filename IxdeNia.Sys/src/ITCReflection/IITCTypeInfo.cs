/*
 * Member description for a type: adds the described System.Type and the IITCIdGuid contract typed
 * on itself.
 */
using System;
using IxdeNia.Sys.Interfaces;

namespace IxdeNia.Sys.ITCReflection
{
    public interface IITCTypeInfo : 
                          IITCMemberInfo,
                          IITCIdGuid<IITCTypeInfo>
    {
        Type TypeOf { get; }
    }
}
