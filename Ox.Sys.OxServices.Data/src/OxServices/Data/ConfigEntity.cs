/*
 * Holds application configuration values as a serializable entity: a token, an all-users flag, a
 * database path, a language and an update-check flag, each a plain get/set property over a private
 * field.
 */
using System;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Entity;

namespace Ox.Sys.OxServices.Data
{
    [Serializable]
    public class ConfigEntity : BaseEntity
    {

        #region Variales privées et publique

        /// <summary>
        /// These flags are nullable, so a value never assigned stays null and can be told apart
        /// from an explicit false.
        /// </summary>
        private bool? checkAppUpdate;
        private string language;
        private string pathDataBase;
        private bool? isAllUsers;
        private string token;

        #endregion

        #region Properties

        public string Token
        {
            get { return this.token; }
            set { this.token = value; }
        }

        public bool? IsAllUsers
        {
            get { return this.isAllUsers; }
            set { this.isAllUsers = value; }
        }

        public string DatabasePath
        {
            get { return this.pathDataBase; }
            set { this.pathDataBase = value; }
        }

        public string Language
        {
            get { return this.language; }
            set { this.language = value; }
        }

        public bool? CheckAppUpdate
        {
            get { return this.checkAppUpdate; }
            set { this.checkAppUpdate = value; }
        }

        #endregion
    }
}
