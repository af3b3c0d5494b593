/*
 * Describes one JOIN between a parent table and a child table. The child table's name, alias and
 * selected columns live in an owned ITCSQLChamps object, while the parent table, the two join
 * columns and the join type are kept here. The Join* properties build qualified names, using an
 * alias when one is set, and JoinText puts them together as INNER, LEFT OUTER or RIGHT OUTER JOIN
 * text. Equals and GetHashCode follow JoinText, and ITCJoins uses TableParent, TableEnfant and
 * position to order several joins before writing them out.
 */
using System;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ITCData.Data.ExpertSQL
{
    /// <summary>
    /// Class correspondant a JOIN.
    /// </summary>
    /// <seealso cref="IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSelectJoin"/>
    public sealed class ITCSelectJoin : ITCObject
    {
        #region fields
        /// <summary>
        /// Stored through STRUtils.TrimUpperCase by the constructor, as are enfantChamp and
        /// parentChamp.
        /// </summary>
        private string tableParent;
        private string enfantChamp;
        private string parentChamp;
        /// <summary>
        /// -1 means not yet ordered; ITCJoins sets it to the depth from the master table.
        /// </summary>
        internal int position = -1;
        /// <summary>
        /// The constructor always overwrites this default with its jointure argument.
        /// </summary>
        private TypeSQLJoin jointure = TypeSQLJoin.sj_Inner;
        /// <summary>
        /// Owned by this join: created in the constructor and disposed in ExpliciteDispose.
        /// </summary>
        private ITCSQLChamps selectChamps;
        private string aliasTableParent;
        #endregion

        #region property

        public ITCSQLChamps SelectChamps
        {
            get
            {
                return selectChamps;
            }
        }

        public string TableParent
        {
            get
            {
                return tableParent;
            }
        }

        /// <summary>
        /// Read from selectChamps, so the child table name lives in one place only.
        /// </summary>
        public string TableEnfant
        {
            get
            {
                return selectChamps.TableName;
            }
        }

        public TypeSQLJoin Jointure
        {
            get
            {
                return jointure;
            }
        }

        public string EnfantChamp
        {
            get
            {
                return enfantChamp;
            }
        }

        public string ParentChamp
        {
            get
            {
                return parentChamp;
            }
        }

        public string AliasTableEnfant
        {
            get
            {
                return selectChamps.AliasTable;
            }
            set
            {
                selectChamps.AliasTable = value;
            }
        }

        public string AliasTableParent
        {
            get
            {
                return aliasTableParent;
            }
            set
            {
                // Normalised through STRUtils.TrimUpperCase, unlike AliasTableEnfant, which goes
                // straight to selectChamps.
                aliasTableParent = STRUtils.TrimUpperCase(value);
            }
        }

        public string JoinChampEnfant
        {
            get
            {
                // Example: child table ORDERS, alias O, join column CLIENT_ID gives O.CLIENT_ID;
                // with no alias it gives ORDERS.CLIENT_ID.
                if (STRUtils.IsNullOrEmpty(AliasTableEnfant))
                {
                    return TableEnfant + '.' + EnfantChamp;
                }
                else
                {
                    return AliasTableEnfant + '.' + EnfantChamp;
                }
            }
        }

        public string JoinChampParent
        {
            get
            {
                // Same rule on the parent side: alias plus column when an alias is set, table plus
                // column otherwise.
                if (STRUtils.IsNullOrEmpty(AliasTableParent))
                {
                    return TableParent + '.' + ParentChamp;
                }
                else
                {
                    return AliasTableParent + '.' + ParentChamp;
                }
            }
        }

        public string JoinTableParent
        {
            get
            {
                // Returns AliasTableParent when an alias is set, and TableParent otherwise.
                if (!STRUtils.IsNullOrEmpty(aliasTableParent))
                {
                    return AliasTableParent;
                }

                return TableParent;
            }
        }

        public string JoinTableEnfant
        {
            get
            {
                // Unlike JoinTableParent, an alias is appended after the table name, e.g. ORDERS
                // O, because this is the table the JOIN text introduces.
                if (STRUtils.IsNullOrEmpty(AliasTableEnfant))
                {
                    return TableEnfant;
                }
                else
                {
                    return TableEnfant + " " + AliasTableEnfant;
                }
            }
        }

        public string JoinChamps
        {
            get
            {
                // ITCJoins.ChampsSelect gathers this text from each join to build the select list.
                return selectChamps.ChampsNameText();
            }
        }

        public string JoinText
        {
            get
            {
                // Parent column comes first in ON; e.g. INNER JOIN ORDERS O ON (CLIENT.ID =
                // O.CLIENT_ID).
                switch (jointure)
                {
                    case TypeSQLJoin.sj_Inner:
                        return STRUtils.Format("INNER JOIN {0} ON ({1} = {2})", JoinTableEnfant, JoinChampParent, JoinChampEnfant);
                    case TypeSQLJoin.sj_Left:
                        return STRUtils.Format("LEFT OUTER JOIN {0} ON ({1} = {2})", JoinTableEnfant, JoinChampParent, JoinChampEnfant);
                    case TypeSQLJoin.sj_Rigth:
                        return STRUtils.Format("RIGHT OUTER JOIN {0} ON ({1} = {2})", JoinTableEnfant, JoinChampParent, JoinChampEnfant);
                    // Any TypeSQLJoin value other than the three above throws
                    // ITCArgumentException, which also makes ToString, Equals and GetHashCode
                    // throw for that join.
                    default:
                        throw new ITCArgumentException(jointure.ToString());
                }
            }
        }
        #endregion

        #region methode

        protected override void ExpliciteDispose()
        {
            base.ExpliciteDispose();

            // Runs after base disposal, so the owned column list is released last.
            selectChamps.Dispose();
        }

        public override bool Equals(object obj)
        {
            // The same instance is equal; another join is equal when its JoinText is the same.
            if (!base.Equals(obj))
            {
                try
                {
                    // Two distinct joins with the same table, aliases, columns and join type
                    // compare equal even when their selected columns differ, since those are not
                    // part of JoinText.
                    return obj is ITCSelectJoin && STRUtils.IdemTEXT(((ITCSelectJoin)obj).JoinText, this.JoinText);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            else
            {
                return true;
            }
        }

        public override int GetHashCode()
        {
            // Changing an alias changes JoinText and so the hash; a join should not be altered
            // while it sits in a hash-based collection.
            return this.JoinText.GetHashCode();
        }

        public override string ToString()
        {
            return JoinText;
        }

        public void AddJoinChamp(string Selectchamp, string AliasSelectChamp)
        {
            // Adds a column of the child table to the select list; it does not change JoinText.
            selectChamps.AddChamp(Selectchamp, AliasSelectChamp);
        }
        #endregion

        #region constructor

        /// <summary>
        /// Internal, so joins are created only inside this assembly; the child table name goes into
        /// a new ITCSQLChamps with an empty alias.
        /// </summary>
        internal ITCSelectJoin(string tableParent, string tableEnfant, TypeSQLJoin jointure, string enfantChamp, string parentChamp)
        {
            this.tableParent = STRUtils.TrimUpperCase(tableParent);
            this.jointure = jointure;
            this.enfantChamp = STRUtils.TrimUpperCase(enfantChamp);
            this.parentChamp = STRUtils.TrimUpperCase(parentChamp);
            
            this.selectChamps = new ITCSQLChamps(tableEnfant, String.Empty);
        }
        #endregion

    }
}
