/*
 * Provides the common base for SQL command objects and a base for generated queries.
 * ITCAbstractCommande creates a parameter aggregate in its constructor and disposes it with the
 * command. It leaves the text, command type, query kind and table name to subclasses, and its
 * explicit IITCSQLCommande members forward to those public members. Equality and hashing mostly
 * depend on CommandText, so they change whenever a subclass's generated text changes.
 * ITCAbstractRequete adds a FROM table and two filters, a built-in one and a user one, which
 * Requete_Where merges into one WHERE clause for subclasses to place in their text.
 */
using System;

using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Constantes;
using IxdeNia.Sys.Utils;
using System.Data;


namespace IxdeNia.Sys.ITCData.Data.ExpertSQL.BaseClasses
{
  [System.Diagnostics.DebuggerDisplay("CommandText = {CommandText}")]
	public abstract class ITCAbstractCommande : ITCObject, IITCSQLCommande
	{
		#region variables
		/// <summary>
		/// Created once per command and never replaced; AddParametre and AddParametres fill it, and
		/// ExpliciteDispose disposes it.
		/// </summary>
		private readonly ITCAgregatParams parametres;
		#endregion

		#region constructeur
		public ITCAbstractCommande()
			: base()
		{
			parametres = new ITCAgregatParams();
		}
		#endregion

        #region méthodes abstrait
        #region CommandText
        public abstract String CommandText { get;}
        #endregion
        #region Commande
        public abstract CommandType Commande { get; }
        #endregion
        #region TypeRequete
        public abstract ITCTypeRequete TypeRequete {get;}
        #endregion
        #region TableName
        public abstract string TableName { get; }
        #endregion
        #endregion

        #region propriétés
        #region Parametres
        public ITCAgregatParams Parametres
        {
            get { return this.parametres; }
        }
        #endregion
        #region Override ToString
        public override string ToString()
        {
            return this.CommandText;
        }
        #endregion
        #endregion

        #region méthodes
        #region Egalité des commandes
        public override bool Equals(object obj)
		{
			// When base equality fails, commands are equal if their texts match through IdemTEXT;
			// null or an object without IITCSQLCommande is not equal.
			if (!base.Equals(obj)) 
			{
				IITCSQLCommande autre = obj as IITCSQLCommande;
				if (autre == null)
				{
					return false;
				}
				try
				{
					return STRUtils.IdemTEXT(this.CommandText, autre.CommandText);
				}
				catch (Exception ex)
				{	
					// Any exception raised by IdemTEXT is wrapped in ITCArgumentException, which
					// keeps it as the inner exception.
					if (obj != null)
					{
						throw new ITCArgumentException("Obj n'intègre pas l'interface IITCSQLCommande, opération ambigue", ex);
					}
					else
					{
						// Otherwise the original exception is rethrown.
						throw;
					}
				}
			}

			// Reached when base.Equals holds, without comparing the texts.
			return true;
		}

		public override int GetHashCode()
		{
			// Upper-casing the text gives commands that differ only in letter case the same hash;
			// a null or empty text falls back to the base hash.
			if (!STRUtils.IsNullOrEmpty(this.CommandText))
			{
				return this.CommandText.ToUpper().GetHashCode();
			}

			return base.GetHashCode();
		}
		#endregion
		#region Explicitly dispose
		protected override void ExpliciteDispose()
		{
			base.ExpliciteDispose();

			// The command owns its parameters, so disposing it disposes them too, after the base
			// disposal.
			parametres.Dispose();
		}
		#endregion
        #region AddParametres
        public void AddParametres(IDbDataParameter[] in_ArrayParam)
	    {            
            // Parameters are added one by one in array order; a null array throws when the loop
            // enumerates it.
            foreach (IDbDataParameter parm in in_ArrayParam)
            {                
                parametres.Add_Param(parm);
            }
	    }
        #endregion
        #region AddParametre
        public void AddParametre(IDbDataParameter param)
        {
            parametres.Add_Param(param);
        }
        #endregion
        #region extends IITCSQLCommande
        #region Commande
        /// <summary>
        /// These members forward to the public abstract or concrete members, so callers going
        /// through IITCSQLCommande reach the subclass overrides.
        /// </summary>
        CommandType IITCSQLCommande.Commande
        {
            get { return this.Commande; }
        }
        #endregion
        #region typeRequete
        ITCTypeRequete IITCSQLCommande.TypeRequete
        {
            get { return this.TypeRequete; }
        }
        #endregion
        #region CommandText
        string IITCSQLCommande.CommandText
        {
            get { return this.CommandText; }
        }
        #endregion
        #region Parametres
        ITCAgregatParams IITCSQLCommande.Parametres
        {
            get { return this.Parametres; }
        }
        #endregion
        #region AddParametre
        void IITCSQLCommande.AddParametre(IDbDataParameter param)
        {
            this.AddParametre(param);
        }
        #endregion

        #region TableName
        string IITCSQLCommande.TableName
        {
            get { return this.TableName; }
        }        
        #endregion
        #endregion
        #endregion
    }

	public abstract class ITCAbstractRequete : ITCAbstractCommande
	{
		#region variables
		/// <summary>
		/// All three start as empty strings rather than null, so Requete_Where and TableName return
		/// empty values before anything is set.
		/// </summary>
		private string userWhere=string.Empty;
		private string where=string.Empty;
		private string from=string.Empty;
		#endregion

		#region propriétés
		#region UserWhere
		public string UserWhere
		{
			get { return this.userWhere; }
			// Normalized through STRUtils.TrimUpperCase, like From and Where.
			set { userWhere = STRUtils.TrimUpperCase(value); }
		}
		#endregion
        #region TableName
        /// <summary>
        /// For generated queries, the table name is the FROM value.
        /// </summary>
        public override string TableName
        {
            get { return this.from; }
        }
        #endregion
        #region Commande
        public override CommandType Commande
        {
            get { return CommandType.Text; }
        }
        #endregion
        #region From
        internal virtual string From
		{
			get
            {
              return from;
            
            }
			set { this.from = STRUtils.TrimUpperCase(value); }
		}
		#endregion		
		#region Where
		internal string Where
		{
			get { return this.where; }
			set { this.where = STRUtils.TrimUpperCase(value); }
		}
		#endregion
		#region Requete_Where
		/// <summary>
		/// Example: Where "A=1" with UserWhere "B=2" gives "WHERE( A=1 ) AND ( B=2 )". When only
		/// one of them is set, the result is "WHERE" followed by that one. When neither is set, the
		/// result is an empty string, so subclasses can place it in their text without checking.
		/// </summary>
		internal string Requete_Where
		{
			get
			{
				//Avec Where?

				if (!STRUtils.IsNullOrEmpty(this.where))
				{
					//plus le where de l'utilisateur
					if (!STRUtils.IsNullOrEmpty(this.userWhere))
					{
						return STRUtils.Format("WHERE( {0} ) AND ( {1} )", this.where, this.userWhere);
					}
					else
					{
						return STRUtils.Format("WHERE {0}", this.where);
					}
				}
				else
				{
					//plus le where de l'utilisateur
					if (!STRUtils.IsNullOrEmpty(this.userWhere))
					{
						return STRUtils.Format("WHERE {0}", this.userWhere);
					}
					else
					{
						return string.Empty;
					}
				}
			}
		}
		#endregion
		#endregion


		#region constructeur
		protected ITCAbstractRequete()
			: base()
		{}
		#endregion
	}
}
