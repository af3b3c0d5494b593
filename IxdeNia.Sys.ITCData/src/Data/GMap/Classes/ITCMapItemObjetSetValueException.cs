/*
 * Serializable exception derived from ITCMapItemObjeException, so a handler for that base type
 * also catches it. It adds no members of its own. Its four constructors forward the message, the
 * inner exception or the serialization data unchanged to the base.
 */
#region Using Directives

using System;
using System.Runtime.Serialization;

#endregion Using Directives

namespace IxdeNia.Sys.ITCData.Data.GMap.Classes
{
    /// <u>Classe exception</u>
    /// <summary>
    /// Classe d'exception pour  be pour les classe IxdeNia.Sys.ITCData.Data.Classes.ITCClasse* 
    /// </summary>
    /// <DateModif>Lundi 03 décembre 2007</DateModif>
    [Serializable]
    public  class ITCMapItemObjetSetValueException : ITCMapItemObjeException
    {
        #region Construteurs
        public ITCMapItemObjetSetValueException() 
        {
        }

      public  ITCMapItemObjetSetValueException(string message) 
            : base(message)
        {
        }

      public  ITCMapItemObjetSetValueException(string message, Exception inner) 
          : base(message, inner)
        {
        }

        protected ITCMapItemObjetSetValueException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        } 
        #endregion

    }
}
