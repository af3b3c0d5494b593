/*
 * Produces the text of a SQL INSERT from the table in From, the column list in Corps and the value
 * list in Values. When a scope-identity request has been attached through AddChampAutoKey, its own
 * CommandText is appended after a semicolon so both statements go out in one command text. The
 * attached request is owned here and freed on disposal, before base disposal runs.
 */
using System;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.BaseClasses;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ITCData.Data.ExpertSQL
{
    public sealed class ITCInsertRequete : ITCCorpsRequete, IITCInsertRequete
    {


		#region Fields
        /// <summary>
        /// Starts empty, so an INSERT built before Values is set has an empty VALUES ().
        /// </summary>
        private String values = String.Empty;
        private IITCScopIdentityRequete scopIdentityRequete;
		#endregion

		#region property

        public IITCScopIdentityRequete ScopIdentityRequete
        {
            get
            {
                return scopIdentityRequete;
            }
        }
        #endregion

        #region Method

        protected override void ExpliciteDispose()
        {
            // Frees the attached scope-identity request first, then lets the base class release
            // its own state.
            ClassUtils.FreeObject(scopIdentityRequete);    
            base.ExpliciteDispose();
        }

        internal string Values
        {
            get
            {
                return values;                
            }
            set
            {
                // The setter stores the result of STRUtils.TrimUpperCase, so the getter returns
                // that form and not the raw string given.
                values = STRUtils.TrimUpperCase(value);
            }
        }

        internal void AddChampAutoKey(IITCScopIdentityRequete scopIdentity)
        {
            // Storing null removes the trailing identity statement from CommandText.
            scopIdentityRequete = scopIdentity;
        }
        #endregion

        #region User Property

        public string UserWhere
        {
            get
            {
                // on peux rien mettre la dedans!!!
                return String.Empty;
            }
        }
        #endregion

        #region Overriden Property

        public override string CommandText
        {
            get
            {
                // The semicolon joins the two statements into one batch, so the identity query
                // runs right after the insert in the same command.
                if (scopIdentityRequete != null)
                {
                    return STRUtils.Format("INSERT INTO {0} ({1}) VALUES ({2});{3}", From, Corps, Values, scopIdentityRequete.CommandText);
                }
                else
                {
                    return STRUtils.Format("INSERT INTO {0} ({1}) VALUES ({2})", From, Corps, Values);
                }
            }
        }

        public override ITCTypeRequete TypeRequete
        {
            get
            {
                return ITCTypeRequete.tr_Insert;
            }
        }
        #endregion
    }
}
