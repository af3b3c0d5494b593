using System;
using IxdeNia.Sys;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Entity;

namespace OxConnectorEntity
{
    #region PROCEDURE

    /// <summary>
    /// Représente les données pour <see cref="SchemaEntity.SchemaEntityError"/>
    /// </summary>
    public sealed class SchemaEntityErrorArgs : ITCEventArgs
    {
        /// <summary>
        /// Résultat de l'erreur
        /// </summary>
        private IResult error;
        /// <summary>
        /// Action de l'erreur
        /// </summary>
        private SchemaEntityAction action;
        /// <summary>
        /// Description du membre de l'entité
        /// </summary>
        private IDescriptionMember descriptionMember;
        /// <summary>
        /// Membre mappé
        /// </summary>
        private IMapColumn mapColumn;

        /// <summary>
        /// Renvoi le résultat du problème
        /// </summary>
        public IResult Error
        {
            get { return error; }
        }

        /// <summary>
        /// Renvoi l'action associé lors de l'erreur
        /// </summary>
        public SchemaEntityAction Action
        {
            get { return action; }
        }

        /// <summary>
        /// Renvoi la description du membre de l'entité concerné
        /// </summary>
        public IDescriptionMember DescriptionMember
        {
            get { return descriptionMember; }
        }

        /// <summary>
        /// Renvoi le mapping concernée
        /// </summary>
        public IMapColumn MapColumn
        {
            get { return mapColumn; }
        }

        /// <summary>
        /// No argument is checked; descriptionMember and mapColumn may be null when the error
        /// concerns no single member or column.
        /// </summary>
        internal SchemaEntityErrorArgs(IResult error, SchemaEntityAction action, IDescriptionMember descriptionMember, IMapColumn mapColumn)
        {
            this.error = error;
            this.action = action;
            this.descriptionMember = descriptionMember;
            this.mapColumn = mapColumn;
        }
    }
    #endregion
}
