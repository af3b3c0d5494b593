using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.RegisterClasse.Classes;

using Ox.Sys.ModelException;
using Ox.Sys.OxServices.Contracts;

namespace Ox.Sys.OxComponentModel
{
}
