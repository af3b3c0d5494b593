/*
 * Declares a designer that only calls the parameterless VerbsComposantDesigner constructor.
 */
using IxdeNia.Sys.ComposantModel.ITCDesign;

namespace OxServices.Design.OxConnectorEntity
{
 
  public class DescriptionEntityAliasDesigner : VerbsComposantDesigner
  {
    public DescriptionEntityAliasDesigner(): base()
    { }
  
  }
}
