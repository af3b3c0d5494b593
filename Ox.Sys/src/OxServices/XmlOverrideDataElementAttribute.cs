namespace Ox.Sys.OxServices
{
    #region directives

    using System;

    #endregion

    /// <summary>
    /// Gives the data class's element another name. AllowMultiple is false, so a class holds only
    /// one name; Inherited is true, so subclasses take it too.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public sealed class XMLOverrideDataElementAttribute : OxBaseAttribute
    {
        #region fields

        /// <summary>
        /// Stays null when the parameterless constructor is used.
        /// </summary>
        private string nameDataElement;

        /// <summary>
        /// Gets the name data element.
        /// </summary>
        /// <value>The name data element.</value>
        public string NameDataElement
        {
            get { return nameDataElement; }
        }

        #endregion

        #region constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="XMLOverrideDataElementAttribute"/> class.
        /// </summary>
        /// <param name="nameDataElement">Name of the data element.</param>
        public XMLOverrideDataElementAttribute(string nameDataElement)
        {
            // Stored as given, with no check for null or empty.
            this.nameDataElement = nameDataElement;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="XMLOverrideDataElementAttribute"/> class.
        /// </summary>
        public XMLOverrideDataElementAttribute()
        {
        }

        #endregion
    }
}
