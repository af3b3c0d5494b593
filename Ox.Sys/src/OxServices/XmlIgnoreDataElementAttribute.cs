namespace Ox.Sys.OxServices
{
    #region directives

    using System;

    #endregion directives

    /// <summary>
    /// Ignore an attribut during a xml serialization.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    [Obsolete("Not Implemented", true)]
    public sealed class XmlIgnoreDataElementAttribute
        : OxBaseAttribute
    {
        #region constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="XmlIgnoreDataElementAttribute"/> class.
        /// </summary>
        public XmlIgnoreDataElementAttribute()
            : base()
        {
        }

        #endregion constructors
    }
}
