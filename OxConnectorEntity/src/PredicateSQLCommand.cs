using System;
using System.Data;
using System.Data.Common;
using IxdeNia.Sys;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.Utils;
using Ox.Sys;
using Ox.Sys.ModelException;

namespace OxConnectorEntity
{
    [Serializable]
    /// <summary>
    /// Permet d'interroger rapidement les informations de description d'une entité.
    /// </summary>
    public sealed class PredicateSQLCommand : OxObject, IPredicateSQLCommand
    {
        /// <summary>
        /// Nom de la table
        /// </summary>
        private string tableName;
        /// <summary>
        /// Predicat
        /// </summary>
        private IITCCritere predicate;

        /// <summary>
        /// Nom de la table
        /// </summary>
        /// <remarks>
        /// Cette chaîne est considérée sensible aux charactères Upper et Lower.
        /// </remarks>
        public string TableName
        {
            get { return tableName; }
        }

        /// <summary>
        /// prédicat associée à la table <see cref="IPredicateSQLCommand.TableName"/>
        /// </summary>
        /// <remarks>
        /// les arguments <see cref="P:DbDataAdapter.UpdateCommand"/>, <see cref="P:DbDataAdapter.InsertCommand"/>, <see cref="P:DbDataAdapter.DeleteCommand"/>, <see cref="P:DbDataAdapter.SelectCommand"/> du méthode
        /// </remarks>
        /// <seealso cref="DescriptionEntity.PredicateSQLCommands"/>.
        public IITCCritere Predicate
        {
            get { return predicate; }
            set { predicate = value; }
        }

        /// <summary>
        /// Renvoi la clause Where du <see cref="Predicate"/>.
        /// </summary>
        /// <returns>Renvoi la clause.</returns>
        /// <remarks>Renvoi <c>null</c> si <see cref="Predicate"/> est nulle.</remarks>
        /// <seealso cref="IITCCritere.Where()"/>
        public string Where()
        {
            if (predicate == null)
            {
                return null;
            }
            // The WHERE text comes entirely from the predicate.
            return predicate.Where();
        }

        #region CONSTRUCTOR

        /// <summary>
        /// Intanicie une nouvelle instance de la classe <see cref="PredicateSQLCommand"/>
        /// </summary>
        /// <param name="tableName">
        /// Nom de la table associée au prédicat.
        /// </param>
        /// <param name="predicate">
        /// Prédicat associé à la table <paramref name="tableName" />.
        /// </param>
        /// <exception cref="OxArgumentNullException">
        /// <paramref name = "tableName" /> est une référence nulle.
        /// </exception>
        public PredicateSQLCommand(string tableName, IITCCritere predicate)
            : this(tableName)
        {
            // The predicate may be null; Where() then returns null.
            this.predicate = predicate;
        }

        /// <summary>
        /// Intanicie une nouvelle instance de la classe <see cref="PredicateSQLCommand"/>
        /// </summary>
        /// <param name="tableName">
        /// Nom de la table associée au prédicat.
        /// </param>
        /// <exception cref="OxArgumentNullException">
        /// <paramref name = "tableName" /> est une référence nulle.
        /// </exception>
        public PredicateSQLCommand(string tableName)
        {
            // Empty names are rejected along with null ones. Names are stored as given and are
            // case-sensitive.
            if (STRUtils.IsNullOrEmpty(tableName))
            {
                throw new OxArgumentNullException("tableName");
            }
            this.tableName = tableName;
        }

        #endregion
    }
}
