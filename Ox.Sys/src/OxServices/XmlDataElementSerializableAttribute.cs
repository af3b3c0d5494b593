namespace Ox.Sys.OxServices
{
    #region directives

    using IxdeNia.Sys.AOP;

    using System;

    #endregion

    /// <summary>
    /// Class attribute that names the serializer type for a data class. Obsolete with error set to
    /// true, so any use of it fails to compile. Inherited is true, so subclasses of a marked class
    /// carry the same marker.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    [Obsolete("Not Implemented", true)]
    public sealed class XmlDataElementSerializableAttribute
        : ITCAbstractFactoryAttribute
    {
        #region fields

        /// <summary>
        /// Static, so every instance reports the same contract type, whatever type the constructor
        /// was given.
        /// </summary>
        static Type _ContratManufacturedInstance = typeof(IXmlDataElementSerializable);

        /// <summary>
        /// Gets the type of the manufactured instance.
        /// </summary>
        /// <value>The type of the manufactured instance.</value>
        public override Type ContratManufacturedInstance
        {
            // Returns the contract the serializer type is expected to implement, not the type
            // passed to the constructor.
            get { return _ContratManufacturedInstance; }
        }

        #endregion

        #region constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="XmlDataElementSerializableAttribute"/> class.
        /// </summary>
        /// <param name="typeOfXmlDataElementSerializable">The type of XML data element serializable.</param>
        public XmlDataElementSerializableAttribute(Type typeOfXmlDataElementSerializable)
            : base(typeOfXmlDataElementSerializable)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="XmlDataElementSerializableAttribute"/> class.
        /// </summary>
        /// <param name="typeOfXmlDataElementSerializable">The type of XML data element serializable.</param>
        /// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
        public XmlDataElementSerializableAttribute(string typeOfXmlDataElementSerializable, bool ignoreCase)
            : base(typeOfXmlDataElementSerializable, ignoreCase)
        {
        }

        #endregion constructors

        #region Method

        /// <summary>
        /// Empty override, so no check is made here on the type given to the constructor.
        /// </summary>
        protected override void Validate()
        {
        }
    
        #endregion
    }
}
