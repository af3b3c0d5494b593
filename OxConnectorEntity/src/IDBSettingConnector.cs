/*
 * Settings for database connectors. They extend the base settings with SQL predicates keyed by
 * table name and a flag for saving the user name and password.
 */
using System;
using System.ComponentModel;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;

namespace OxConnectorEntity
{
    /// <summary>
    /// ExpandableObjectConverter lets a property grid expand an instance into its members.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public interface IDBSettingConnector : ISettingConnector, ICloneable, IFormatProvider
    {
        bool IsSavUserNamePswd { get; set; }
        IPredicateSQLCommand[] Predicates { get; }
        IPredicateSQLCommand GetPredicate(string tableName);
        IPredicateSQLCommand AddPredicate(string tableName, IITCCritere predicate);
        void RemovePredicate(string tableName);
        /// <summary>
        /// Unlike the void overload, this one returns the removed predicate and takes a dispose
        /// flag.
        /// </summary>
        IPredicateSQLCommand RemovePredicate(string tableName, bool dispose);
        void AddPredicate(IPredicateSQLCommand predicate);
        bool ContainsPredicate(string tableName);
    }
}
