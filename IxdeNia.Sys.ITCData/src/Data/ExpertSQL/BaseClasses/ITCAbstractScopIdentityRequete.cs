using System.Data;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Constantes;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ITCData.Data.ExpertSQL.BaseClasses
{
    /// <summary>
    /// Classe utiliser lors de l'insert un nouvel enregistrement pour récupérer la clef primaire du nouvel enregistrement
    /// </summary>
    /// <remarks>
    /// A utiliser uniquement si la clef et un autoIncremant
    /// </remarks>
    public abstract class ITCAbstractScopIdentityRequete : ITCAbstractCommande, IITCScopIdentityRequete
    {


        #region variables de classes
        private string _TableName;
        #endregion

        #region accessors
        /// <summary>
        /// Retourne <see cref="CommandType.Text"/>
        /// </summary>
        public override CommandType Commande
        {
            // The key lookup is sent as plain SQL text, not as a stored procedure.
            get { return CommandType.Text; }
        }

        /// <summary>
        /// Retourne <see cref="ITCTypeRequete.tr_Select"/>
        /// </summary>
        public override ITCTypeRequete TypeRequete
        {
            // Reads the new key back, so it is classed as a select even though it runs after an
            // insert.
            get { return ITCTypeRequete.tr_Select; }
        }

        /// <summary>
        /// Retourne <see cref="_TableName"/>
        /// </summary>
        public override string TableName
        {
            get { return this._TableName; }
        }

        
        #endregion
        #region constructeurs
        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        protected ITCAbstractScopIdentityRequete()
        {
            // Without a table, the name gets a fixed suffix, so all such queries share the same
            // TableName.
            this._TableName = "ScopIdentityUnknow";
        }


        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        protected ITCAbstractScopIdentityRequete(string tableName)
        {
            // The table name is prefixed so the key query never has the same TableName as the
            // table it reads from. A null tableName gives just the prefix.
            this._TableName = "ScopIdentity" + tableName;
        }
        #endregion





    }
}
