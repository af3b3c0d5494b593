/*
 * Receives an error's name, message, exception and ITCNiveauErreur level for handling.
 */
using System;

namespace IxdeNia.Sys.Interfaces
{
    public interface IITCErrorProvider
    {
        void GestionErreur(string _NameErreur, string _MessageErreur, Exception _e, ITCNiveauErreur _NiveauErreur);
    }
}
