/*
 * Tax entity with two read-write strings, two doubles and a bool. IUserEntity.TaxClass uses
 * ITaxClassEntity instead.
 */
using System;
using Ox.Sys.OxServices.Entity;
namespace Ox.CommonApplicationServices.Contracts
{
    public interface ItaxEntity : IEntity
    {
        #region Attribute

        System.String name { get; set; }

        System.Double excvat { get; set; }

        System.Double incvat { get; set; }

        System.Boolean prop { get; set; }

        System.String f { get; set; }


        #endregion
    }
}
