namespace Ox.Sys.OxServices.Contracts
{
    /// <summary>
    /// Represcent an Ox Security environement for the execution . When a method of a webserices is exectuted,
    /// this environnement is BUILT. 1 time by assembly.
    /// </summary>
    /// <mprivate>
    public interface IOxWSSecurityEnvironment
    {
        /// <summary>
        /// Retourne le dictionnaire des web service permettant la decription des infos du webService
        /// </summary>
        IOxWSDictonary WSDictionnay { get; }

        /// <summary>
        /// knows the Rights index for the current assembly
        /// </summary>
        IOxServiceAccessController ServiceAccessController {get;}

        /// <summary>
        /// Retourne le droit définit par defafult pour le service Web
        /// </summary>
        IOxAccessRights Default { get;}
    }
}
