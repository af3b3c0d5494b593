using IxdeNia.Sys.ITCData.Data.ExpertSQL.Constantes;
using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ITCData.Data.ExpertSQL.BaseClasses
{
    /// <summary>
    /// Classe abtraite représentant un corps  
    /// </summary>
    /// <remarks>
    /// La classe est abstraite car spécifique et non générique
    /// 
    /// Les classes dérivées devront obligatoirement etre <see cref="ITCAbstractCommande"/>
    /// </remarks>
    public abstract class ITCCorpsRequete : ITCAbstractRequete 
    {
        /// <summary>
        /// Holds the field list that builds Corps; it is created in the constructor and disposed
        /// together with this query.
        /// </summary>
        private ITCSQLChamps sqlChamps;

        #region abstract
        /// <summary>
        /// Base destructor
        /// </summary>
        protected override void ExpliciteDispose()
        {
            // The base is disposed first, then the field list. A field list that is null would
            // throw here.
            base.ExpliciteDispose();
            this.SQLChamps.Dispose();
        }
        #endregion

        #region propriete
        /// <summary>
        /// Retourne <see cref="ITCSQLChamps"/>
        /// </summary>
        protected ITCSQLChamps SQLChamps
        {
            get { return sqlChamps; }
        }
        internal virtual string Corps
        {
            // The SELECT column text comes only from the field list, so fields added through
            // AddChamp end up in this text.
            get { return sqlChamps.ChampsNameText(); }
        }

        /// <summary>
        /// Set or Get la table dans <see cref="ITCAbstractRequete"/> ainsi que dans <see cref="ITCSQLChamps"/>
        /// </summary>
        internal override string From
        {
            get
            {
                return base.From;
            }
            set
            {
                // The table is stored in two places, the base query and the field list, and the
                // two are kept in step on every set.
                base.From = value;
                sqlChamps.TableName = value;
            }
        } 
        #endregion

        #region Methodes 
        /// <summary>
        /// Ajoute une liste de champs mappés
        /// </summary>        
        internal virtual void AddChamp(params IITCMapChamp[] mappingFields)
        {
            // A null or empty array is rejected rather than ignored. Each mapped field adds its
            // SQL name as the column and its Name as the alias.
            if (CollectionUtils.IsElementArray(mappingFields))
                foreach (IITCMapChamp tmpMap in mappingFields)
                    this.AddChamp(tmpMap.SqlFieldName, tmpMap.Name);
            else
                throw new ITCArgNullException("mappingFields not defined! (Null or Empty)");
        }

        /// <summary>
        /// Ajoute un champs dans <see cref="ITCSQLChamps"/>
        /// </summary>
        internal virtual void AddChamp(string NameChamp, string Alias)
        {
            // Fields are not checked for duplicates here; whatever the field list does with a
            // repeated name is what happens.
            this.sqlChamps.AddChamp(NameChamp, Alias);
        }
        #endregion






        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        protected ITCCorpsRequete()
            : base()
        {
            sqlChamps = new ITCSQLChamps();
        }
    }
}
