/*
 * Produces the text of a SQL DELETE from the From and Requete_Where strings of the base request.
 * By default TOP(1) is placed after DELETE, which in SQL Server limits the statement to at most
 * one row, and internal code can turn that off through SupportedTop1.
 */
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.BaseClasses;

namespace IxdeNia.Sys.ITCData.Data.ExpertSQL
{
    /// <summary>
    /// Class correspondant a une requête SQL de type DELETE.
    /// </summary>
    public sealed class ITCDeleteRequete : ITCAbstractRequete
    {
        #region methode

        /// <summary>
        /// <br></br>
        /// Propriété permettant de récupérer la requête SQL.
        /// </summary>
        public override string CommandText
        {
            get
            {
                // {0} is From and {1} is Requete_Where; the flag only decides whether TOP(1)
                // appears between DELETE and FROM.
                if (_SupportedTop1)
                {
                    return STRUtils.Format("DELETE TOP(1) FROM {0} {1}", From, Requete_Where);
                }
                else
                {
                    return STRUtils.Format("DELETE FROM {0} {1}", From, Requete_Where);
                }
            }
        }
        #endregion

        #region ctor

        public ITCDeleteRequete()
        {
        }
        #endregion

        #region property

        public override ITCTypeRequete TypeRequete
        {
            get
            {
                return ITCTypeRequete.tr_Delete;
            }
        }
        #endregion

        #region fields
        /// <summary>
        /// Starts true in every instance, since the constructor does not change it.
        /// </summary>
        private bool _SupportedTop1 = true;
        #endregion

        #region Internal Property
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
    }
}
