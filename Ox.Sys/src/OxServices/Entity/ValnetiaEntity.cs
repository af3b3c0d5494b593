/*
 * ValnetiaEntity is the concrete entity base and adds a nullable OxId, written in XML as the OxID
 * element and marked so that service property descriptions ignore it. BaseEntity is the common
 * root. Each of its constructors calls the virtual Initialize, passing null for a new entity or
 * the source entity for the protected copy form. Subclasses hook construction there.
 */
using System;

namespace Ox.Sys.OxServices.Entity
{
#region class

 /// <summary>
    /// Class de base des entites concrètes hormis les classes anonymes.
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlRoot("ValnetiaEntity")]
    public class ValnetiaEntity : BaseEntity, IValnetiaEntity
    {
        #region proprietes public

        /// <summary>
        /// Obtient ou définit réellement le OxId de l'entité.
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "OxID")]
        [IgnoreServicePropertyInfos]
        [ServicePropertyInfos(null, ServicePropertyOptions.None)]
        public virtual Int32? OxId { get { return _OxId; } set { _OxId = value; } }
        #endregion proprietes public

        #region fields

        /// <summary>
        /// Starts null, so a new entity has no id until one is assigned; ValnetiaEntityValidator
        /// flags only negative ids.
        /// </summary>
        [IgnoreServicePropertyInfos]
        private Int32? _OxId = null;
        #endregion fields

        #region constructor

        public ValnetiaEntity() : base()
        { }

        /// <summary>
        /// Chains to the parameterless constructor, so base initialization runs before the id is
        /// stored.
        /// </summary>
        public ValnetiaEntity(Int32 OxId) : this()
        { this._OxId = OxId; }

        /// <summary>
        /// The source entity goes to BaseEntity and from there to Initialize; this constructor does
        /// not copy OxId itself.
        /// </summary>
        protected ValnetiaEntity(IValnetiaEntity entity) : base(entity)
        { }

        #endregion constructor
    }

    [Serializable]
    [System.Xml.Serialization.SoapType(IncludeInSchema = false)]
    [System.Xml.Serialization.XmlType(IncludeInSchema = false)]
    public abstract class BaseEntity : OxObject, IEntity
    {
        #region constructor

        /// <summary>
        /// Initialize runs inside the base constructor, after derived field initializers but before
        /// any derived constructor body.
        /// </summary>
        protected internal BaseEntity() : base()
        { Initialize(null); }

        protected BaseEntity(IEntity entity) : base()
        { Initialize(entity); }

        #endregion constructor

        #region methodes protected virtual

        /// <summary>
        /// Does nothing by default; overrides receive null for new entities and the source entity
        /// for copies.
        /// </summary>
        protected virtual void Initialize(IEntity entity) { }

        #endregion methodes protected virtual

        #region fields
        /// <summary>
        /// Obtient Binding Flags employé dans l'entité.
        /// </summary>
        private const System.Reflection.BindingFlags cst_BindingFlags = System.Reflection.BindingFlags.Instance |
                                                                        System.Reflection.BindingFlags.Public |
                                                                        System.Reflection.BindingFlags.NonPublic;
        #endregion fields
    }
    #endregion class
}
