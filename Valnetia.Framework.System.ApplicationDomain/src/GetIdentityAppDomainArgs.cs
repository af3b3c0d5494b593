/*
 * Gathers distinct application domain identities alongside a message and its type info. Callers
 * add identities one at a time and read them back as a snapshot array.
 */
using System;
using System.Collections.Generic;
using Ox.Sys.OxComponentModel;

namespace Ox.Sys.ApplicationDomain
{
    internal sealed class GetIdentityAppDomainArgs :OxObject, IGetIdentityAppDomainArgs
    {
        #region IGetIdentityAppDomainArgs Members
        public GetIdentityAppDomainArgs()
        {
            identities = new List<IOxIdentityAppDomain>();
        }

        private List<IOxIdentityAppDomain> identities;
        #endregion

        #region IGetIdentityAppDomainArgs Members

        public IMessageTypeInfo MessageTypeInfo { get; internal set; }

        public object Message { get; internal set; }

        public IOxIdentityAppDomain[] Identities
        {
            // Builds a new array on each read, so callers cannot change the stored list through
            // it.
            get { return identities.ToArray(); }
        }

        public void Add(IOxIdentityAppDomain identity)
        {
            // Contains uses the identities' equality, so adding the same identity twice keeps a
            // single entry.
            if (!identities.Contains(identity))
            {
                identities.Add(identity);
            }
        }

        #endregion
    }
}
