using IxdeNia.Sys.ITCCollection.ITCGeneric;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.RegisterClasse.Classes;
using IxdeNia.Sys.Interfaces;


using Ox.Sys.ModelException;


namespace Ox.Sys.OxComponentModel
{
}
