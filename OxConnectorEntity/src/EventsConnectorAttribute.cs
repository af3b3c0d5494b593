/*
 * Attribute for classes or methods, applied at most once per target and not inherited, carrying a
 * read-only Enable flag.
 */
using System;
using Ox.Sys.OxServices.Entity;

namespace OxConnectorEntity
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method,
    Inherited = false, AllowMultiple = false)]
    public sealed class EventsConnectorAttribute : Ox.Sys.OxBaseAttribute
    {
        #region Fields
        private readonly Boolean enable;
        #endregion

        #region Properties

        public Boolean Enable
        {
            get { return this.enable; }
        }
        #endregion

        #region Constuctors
        /// <summary>
        /// Using the attribute without an argument means enabled.
        /// </summary>
        public EventsConnectorAttribute()
            : this(true)
        {
        }

        /// <summary>
        /// Inits a new instance of the <see cref="EventsConnectorAttribute"/> class.
        /// </summary>
        public EventsConnectorAttribute(Boolean enable)
        {
            this.enable = enable;
        }
        #endregion

    }
}
