using Ox.Sys.OxServices.Contracts;

namespace Ox.Sys.OxServices.Entity
{
    /// <summary>
    /// Gereted OxAccessRightsFactory Is responsible to create reference instances.
    /// IOxACessRights
    /// </summary>
    /// <mprivate>
    public interface IOxWSMethodDefinitionFactory : IOxEntityFactory
    {
        /// <summary>
        /// Builds one method definition from a method's id information.
        /// </summary>
        IOxWSMethodDefinition NewWSMethodDefinition(IOxIdMethodInfo  idMethodInfo);
    }
}
