/*
 * Builds a scalar COUNT command either over a table or over another command used as its source.
 * Both constructors go through InitNameTable, which checks the table name, sets the alias to
 * COUNT_ plus that name, copies the source command's parameters into this command and creates the
 * column set. AddChamp collects the columns to count, keyed by a normalized name so that
 * duplicates are rejected. On each read, CommandText passes the columns, the source and the alias
 * to ITCSQLMotClef.CommandeSelectCount, then adds a WHERE clause from the predicate if one is set.
 */
using System;
using System.Text;
using System.Collections.Generic;

using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.BaseClasses;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Constantes;

namespace IxdeNia.Sys.ITCData.Data.ExpertSQL
{
  [System.Diagnostics.DebuggerDisplay("TableName = {TableName}")]
  public sealed class ITCCountCommande : ITCAbstractCommande, IITCCountSqlCommand, IITCPredicateSQLCommande, IITCSQLCommande
  {
    #region CONSTANTES ET VARIABLES DE CLASSE
    private const string cst_FormatAlias = "COUNT_{0}";
    private string cst_PatternWhere = "WHERE {0}";
    #endregion
    #region variables
    private string _AliasTable = null;
    /// <summary>
    /// The source command whose text is counted, when one is given; null when the command is built
    /// from a table name.
    /// </summary>
    private IITCSQLCommande _Commande = null;
    private string _TableName = null;
    /// <summary>
    /// Maps each normalized column name to the name as given. It is created by InitNameTable, which
    /// every constructor calls, so AddChamp and GetChamps can rely on it.
    /// </summary>
    private Dictionary<string, string> _PrimaryChamps = null;
    #endregion

    #region split des WHERE?
    private IITCCritere predicate = null;
    #endregion

    #region propriétés
    #region Predicate
    public IITCCritere Predicate
    {
      set { predicate = value; }
      get { return predicate; }
    }
    #endregion
    #region AliasTable
    public string AliasTable
    {
      get { return _AliasTable; }
      set
      {
        _AliasTable = value;
        if ( STRUtils.IsNullOrEmpty(_AliasTable) )
        {
          throw new AliasTableException("AliasTable ne peut pas être à null ou vide!");
        }
      }
    }
    #endregion
    #region concrétises CommandText
    public override string CommandText
    {
      get
      {
        StringBuilder tsql = new StringBuilder();

        tsql.Append(" ");

        if (_Commande != null)
        {
          // The source's current text is read each time, so later changes to it show up in the
          // count. Its parameters, however, were copied only once, at construction.
          tsql.Append(ITCSQLMotClef.CommandeSelectCount(GetChamps(), _Commande.CommandText, this.AliasTable));                        
        }
        else
        {
          tsql.Append(ITCSQLMotClef.CommandeSelectCount(GetChamps(), _TableName, this.AliasTable));                    
        }

        if (predicate != null)
        {
          tsql.AppendFormat(cst_PatternWhere, predicate.Where());
        }
                
        return tsql.ToString();
      }
    }
    #endregion
    #region concrétises Commande                
    public override System.Data.CommandType Commande
    {
      get { return System.Data.CommandType.Text; }
    }
    #endregion
    #region concrétises TypeRequete                
    public override ITCTypeRequete TypeRequete
    {
      get { return ITCTypeRequete.tr_Scalar; }
    }
    #endregion
    #region Override TableName
    public override string TableName
    {
      get { return _TableName; }
    } 
    #endregion
    #endregion

    #region Méthodes   
    #region Init
    private void InitNameTable(string in_NameTable)
    {
      if ( STRUtils.IsNullOrEmpty(in_NameTable))
					{
            throw new EmptyNameTableException("Table name not specified");
                      
					}           

            _TableName = in_NameTable;
            // Example: table ORDERS gives the alias COUNT_ORDERS.
            AliasTable = STRUtils.Format(cst_FormatAlias, in_NameTable);          

          
            // This works in the first constructor only because _Commande is assigned before
            // InitNameTable is called. Parameters added to the source afterwards are not copied.
            if (_Commande != null)
            {
              this.AddParametres(_Commande.Parametres.ArrayParametre());
            }          


       _PrimaryChamps = new Dictionary<string, string>(2);
        
    }
    #endregion
    #region GetKey
    /// <summary>
    /// Two names that normalize to the same key count as the same column.
    /// </summary>
    private string GetKey(string in_Champ)
    {
      return STRUtils.TrimUpperCase(in_Champ);
    }
    #endregion
        #region GetChamps
        private string[] GetChamps()
				{
            // Empty when no columns were added; with several, CommandeSelectCount counts the rows
            // where none of them is null instead of writing COUNT(A,B).
            return new List<string>(_PrimaryChamps.Values).ToArray();
        }
        #endregion
        #region AddChamp
        public void AddChamp(string in_Champ)
        {          
          if ( STRUtils.IsNullOrEmpty(in_Champ) )
          {
            throw new ExpertSQLException("Le nom du champ (in_Champ) n'est pas renseigné (null ou empty)", new ITCArgNullException("in_Champ à null!"));
          }
                       
          // The lookup uses the normalized key, while the stored value keeps the caller's
          // spelling, which is what GetChamps returns.
          if (!_PrimaryChamps.ContainsKey(GetKey(in_Champ)))
          {
            _PrimaryChamps.Add(GetKey(in_Champ), in_Champ);
          }
          else
          {
            throw new ChampDupliqueException("Le champ "+in_Champ +" est déjà présent!");
          }
        }
        #endregion
        #endregion

    #region constructeur
        #region ITCCountCommande
    public ITCCountCommande(IITCSQLCommande in_Commande)
    {
      if( in_Commande == null )
											{
        throw new ExpertSQLException("La commande (in_Commande) est à null",new ITCArgNullException("in_Commande à null!"));
                        
      }
        
      _Commande = in_Commande;      
      // The table name comes from the source command. An ITCSQLCommande reports an empty name
      // until SetTableName is called, which makes InitNameTable throw EmptyNameTableException.
      this.InitNameTable(_Commande.TableName);
    }
    #endregion
        #region ITCCountCommande
    public ITCCountCommande(string in_TableName)
    {
      this.InitNameTable(in_TableName);
    }
    #endregion
    #endregion
  }
}
