/*
 * NewInstanceRefClass receives an ITCInfosClass together with a sender-and-parameter pair.
 */
namespace IxdeNia.Sys.RegisterClasse.Classes.Generic
{
    public interface IITCRefClassParamRefGen<TS, TP>
    {
        // Methodes
        void NewInstanceRefClass(ITCInfosClass InfosClass, IITCParamRefGen<TS, TP> _ParamRef);
    }
}
