/*
 * Serializable base type for the get-value and set-value exceptions, so one catch of this type
 * handles both. Each of its four constructors forwards its arguments unchanged to ITCException,
 * including the serialization constructor.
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
    public class ITCMapItemObjeException : ITCException
    {
#region Construteurs
        public ITCMapItemObjeException() 
        {
       }

     public  ITCMapItemObjeException(string message) 
            : base(message)
        {
        }

      public  ITCMapItemObjeException(string message, Exception inner) 
          : base(message, inner)
        {
        }

        protected ITCMapItemObjeException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        } 
#endregion

    }
}
