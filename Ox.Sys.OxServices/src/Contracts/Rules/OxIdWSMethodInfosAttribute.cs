/*
 * Adds one more security id to a web method; several may sit on one method, and they are read only
 * when that method's OxWSMethodInfosAttribute has MultiOxId set.
 */
using IxdeNia.Sys;
using System;

namespace Ox.Sys.OxServices.Contracts.Rules
{
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true, Inherited = false)]
    public sealed class OxIdWSMethodInfosAttribute : ITCBaseAttribute, IOxIdMethodInfo
    {
        private readonly int oxId;
        /// <summary>
        /// The id given to the constructor is the only data kept.
        /// </summary>
        public int OxId { get { return oxId; } }
        public OxIdWSMethodInfosAttribute(int oxId)
        {
            this.oxId = oxId;
        }


        int IOxIdMethodInfo.OxGroupId { get { throw new ITCNotImplementedException(); } }
        int IOxIdMethodInfo.Identifier { get { throw new ITCNotImplementedException(); } }
        string IOxIdMethodInfo.OxIdentifier { get { throw new ITCNotImplementedException(); } }
        void IDisposable.Dispose() { throw new ITCNotImplementedException(); }
        IOxWSMethodInfos IOxIdMethodInfo.WSMethodInfos { get { throw new ITCNotImplementedException(); } }
    }
}
