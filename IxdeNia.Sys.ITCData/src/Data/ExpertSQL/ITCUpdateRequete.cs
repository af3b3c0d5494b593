/*
 * Builds an UPDATE statement whose SET list assigns each column a parameter named after its alias,
 * or after its own name when it has none, followed by the merged WHERE clause.
 */
using System.Text;

using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.BaseClasses;

namespace IxdeNia.Sys.ITCData.Data.ExpertSQL
{
    public sealed class ITCUpdateRequete : ITCCorpsRequete
	{     
    #region Variables
		private bool _SupportedTop1 = true;
    #endregion     

    #region Propriétés
    #region Corps
		/// <summary>
		/// Built on each read from the columns of SQLChamps, in list order.
		/// </summary>
		internal override string Corps
		{
			get
			{
				StringBuilder corps=new StringBuilder(string.Empty);
				
				foreach( ITCSQLChamp champ in this.SQLChamps.Champs )
				{			
                    if (!STRUtils.IsNullOrEmpty(champ.Alias))
                    {
                        // Example: NOM with alias N and AGE without an alias give "NOM = @N,AGE =
                        // @AGE".
                        corps.Append(STRUtils.Format("{0} = @{1}", champ.NameChamp, champ.Alias) + ",");
                    }
                    else
                    {
                        corps.Append(STRUtils.Format("{0} = @{1}", champ.NameChamp, champ.NameChamp)+ ",");
                    }                   
                }

				return STRUtils.TrimSpe(corps.ToString(),",");
			}
		}
	#endregion  
    #region SupportedTop1
				internal bool SupportedTop1
				{
        get
        {
          return _SupportedTop1;
        }
        set
        {
          _SupportedTop1 = value;
        }
    }
    #endregion
    #region extends ITCAbstractCommande.CommandText
		public override string CommandText
		{
			get
        {
          // True by default, which limits the update to one row through TOP(1); when false, the
          // statement updates every row the WHERE clause matches.
          if (_SupportedTop1)
          {
            return STRUtils.Format("UPDATE TOP(1) {0} SET {1} {2}",
                                  From,
                                  Corps, 
                                  Requete_Where);
          }
          return STRUtils.Format("UPDATE  {0} SET {1} {2}",
                                 From,
                                 Corps, 
                                 Requete_Where);
			}
		}
	#endregion
		#region extends ITCAbstractCommande.TypeRequete
		public override ITCTypeRequete TypeRequete
		{
			get { return ITCTypeRequete.tr_Update; }
		}    
    #endregion
    #endregion
  }   
}
