#region Using Directives

using System.Xml.Serialization;

using IxdeNia.Sys.Utils;

#endregion

namespace Ox.Sys.MiroVan
{
    #region MiroVanField

    /// <summary>
    /// Representation d'un champs. 
    /// </summary>
    public abstract class MiroVanField<T, CRUD> : OxObject
    {
        #region fields

        /// <summary>
        /// Stored form of the field; Value converts to and from it through Get_Val and Set_Val on
        /// every access.
        /// </summary>
        private T data;

        #endregion

        #region abstract methods

        /// <summary>
        /// Obtient la valeur à partir transmise.
        /// </summary>
        protected abstract CRUD Get_Val(T data);

        /// <summary>
        /// Obtient la valeur transmise à partir de la valeur transmise.
        /// </summary>
        protected abstract T Set_Val(CRUD val);

        #endregion
        #region properties

        /// <summary>
        /// Donnée d'origine.
        /// </summary>
        public T Data
        {
            get { return this.data; }
            set { this.data = value; }
        }

        /// <summary>
        /// Valeur manipulable.
        /// </summary>
        public CRUD Value
        {
            // Computed on each read, so nothing is cached and a change to Data shows at once.
            get { return this.Get_Val(this.data); }
            // The assigned value is not kept as given; only its converted form is stored in data.
            set { this.data = this.Set_Val(value); }
        } 

        #endregion

        protected MiroVanField(T data) : base()
        {
            this.data = data;
        }

        protected MiroVanField()
            : base()
        {
        }

    } 
    #endregion

}
