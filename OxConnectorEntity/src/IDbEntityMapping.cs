/*
 * For one entity type, groups the SQL commands and the count commands associated with it;
 * instances are disposable.
 */
using System;
using System.ComponentModel;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;

namespace OxConnectorEntity
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public interface IDbEntityMapping : IDisposable
    {
        IITCSQLCommande[] CountSQLCommand { get; }
        IITCSQLCommande[] SQLCommand { get; }
        Type TypeOfEntity { get; }
    }
}
