/*
 * Generic abstract base that joins OxObject to the IOxEntityFactory contract and adds only a
 * protected parameterless constructor.
 */
using System;
using Ox.Sys.OxServices.Contracts;
using IxdeNia.Sys.Interfaces;

namespace Ox.Sys.OxServices.Entity
{
   [Serializable]
   public abstract class AbstractEntityFactory<T> : OxObject, IOxEntityFactory
   {
       #region constructor

       protected AbstractEntityFactory() : base()
       { }

       #endregion constructor
   }
}
