using Ox.Sys.OxServices.Contracts;

namespace Ox.Sys.OxServices.Entity
{
    /// <summary>
    /// Gereted OxAccessRightsFactory Is responsible to create reference instances.
    /// IOxACessRights
    /// </summary>
    /// <mprivate>
    public interface IOxWSDefinitionFactory : IOxEntityFactory
    {
        /// <summary>
        /// Creat al webservies,, conetract definition. en fonction de la liste des webservice existant
        /// </summary>
        /// <param name="wsInfos">information note obligatoire</param>
        IOxWSDefinition NewWSDefinition(IOxWSInfos wsInfos);

        /// <summary>
        /// Creat al webservies,, conetract definition.
        /// </summary>
        /// <param name="wsInfos">information note obligatoire</param>
        /// <param name="wsIdMethos">NOT Used. </param>
        IOxWSDefinition NewWSDefinition(IOxWSInfos wsInfos, IOxIdMethodInfo[] wsIdMethos);

        /// <summary>
        /// Creat al webservies,, conetract definition. on the WebSerrvice not enbeded
        /// </summary>
        /// <param name="header">_IOxWSDefintion</param>
        /// <param name="wsMethos">IOxWSMethodDefinition[]</param>
        IOxWSDefinition NewWSDefinition(_IOxWSDefintion header, IOxWSMethodDefinition[] wsMethos);
    }
}
