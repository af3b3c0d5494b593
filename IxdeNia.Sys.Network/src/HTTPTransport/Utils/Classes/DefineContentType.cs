/*
 * Enumerates HTTP content types; Formulaire is its only member.
 */
namespace IxdeNia.Sys.Network.HTTPTransport.Utils.Classes
{
    public enum DefineContentType
    {
        Formulaire
    }
}
