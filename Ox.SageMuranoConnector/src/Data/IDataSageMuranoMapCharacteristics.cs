namespace Ox.SageMuranoConnector.Data
{
    using Ox.CRUDServices.Contracts;

    /// <summary>
    /// Represents a template contract for data.
    /// </summary>
    /// <remarks>Can be coerced to <see cref="DataSageMuranoMapCharacteristics"/>.</remarks>
    public interface IDataSageMuranoMapCharacteristics
        : IInfosData
    {
        /// <summary>
        /// Represent the customized field
        /// </summary>
        string CustomizedField
        {
            get;
            set;
        }

        /// <summary>
        /// Determine if this characteristic is mapped.
        /// </summary>
        bool IsMapped
        {
            // Marks whether this characteristic is mapped, with CustomizedField holding the field
            // it is mapped to.
            get;
            set;
        }

        /// <summary>
        /// Determine if this caracteristic is translated.
        /// </summary>
        bool ToTranslate
        {
            get;
            set;
        }

        /// <summary>
        /// Determine if this caracteristic is selected for deletion.
        /// </summary>
        bool ToDelete
        {
            // Marks the characteristic for deletion instead of removing it straight away.
            get;
            set;
        }

        /// <summary>
        /// Language.
        /// </summary>
        string Language
        {
            get;
            set;
        }

        /// <summary>
        /// This caracteristic support all language.
        /// </summary>
        bool SupportAllLanguages
        {
            // When set, the characteristic applies to all languages rather than only the one given
            // in Language.
            get;
            set;
        }
    }
}
