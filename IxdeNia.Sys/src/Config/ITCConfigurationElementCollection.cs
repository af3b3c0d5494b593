/*
 * Abstract base for this library's configuration element collections; it adds nothing to
 * ConfigurationElementCollection and only passes an optional key comparer through to the base.
 */
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;

namespace IxdeNia.Sys.Config
{
    /// <summary>
    /// Collection de ITCConfigurationElement
    /// </summary>
    [DebuggerDisplay("Count = {Count}")]
    public abstract class ITCConfigurationElementCollection : ConfigurationElementCollection 
    {
        protected ITCConfigurationElementCollection() : base() { }

        protected ITCConfigurationElementCollection(IComparer comparer) : base(comparer) { }
     
    }
}
