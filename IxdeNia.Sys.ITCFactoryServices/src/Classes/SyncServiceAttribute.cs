/*
 * Class attribute stating whether a class can be synchronized and, if so, which type synchronizes
 * it, given either as a Type or as a full type name. The constructors require a synchronizable
 * class to name its synchronizer. A name is resolved to a Type while the attribute is constructed,
 * so a bad name fails at that point rather than later.
 */
using System;
using IxdeNia.Sys.ITCFactoryServices.Interfaces;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ITCFactoryServices.Classes
{
    /// <summary>
    /// Cette classe permet de déterminer le type qui peut synchroniser le type où est déclarée cette attribut
    /// </summary>
    [global::System.AttributeUsage(global::System.AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class SyncServiceAttribute : ITCBaseAttribute
    {
        private readonly bool synchronization;
        private Type typeSynchro;
        private string fullNameSynchroService;
        /// <summary>
        /// Defaults to true. Named property values are applied only after the constructor runs, so
        /// the name lookup in the constructor always uses true.
        /// </summary>
        private bool ignoreCase = true;

        public bool IgnoreCase
        {
            get { return ignoreCase; }
            set { ignoreCase = value; }
        }

        public string FullNameSynchroService
        {
            get { return fullNameSynchroService; }
        }

        public Type TypeSynchro
        {
            get { return typeSynchro; }
        }

        public bool Synchronization
        {
            get { return synchronization; }
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        public SyncServiceAttribute(Type in_TypeSynchro) : this(true, in_TypeSynchro) { }

        /// <summary>
        /// Constructeur
        /// </summary>
        public SyncServiceAttribute() : this(false, string.Empty) { }

        /// <summary>
        /// Constructeur
        /// </summary>
        public SyncServiceAttribute(string in_FullNameTypeSynchro) : this(true, in_FullNameTypeSynchro) { }

        /// <summary>
        /// Constructeur
        /// </summary>
        public SyncServiceAttribute(bool in_Synchronizable, string in_FullNameTypeSynchro)
        {
            // A synchronizable declaration with a null or empty name throws. A non-synchronizable
            // one may pass any name, which is stored but never resolved.
            if (in_Synchronizable && STRUtils.IsNullOrEmpty(in_FullNameTypeSynchro))
                throw new TypeSyncServiceANullException("Si la classe en cours permet d'être synchronisée, il faut déterminer le classe de synchronisation");

            fullNameSynchroService = in_FullNameTypeSynchro;
            synchronization = in_Synchronizable;
            if (synchronization)
            {
                // The name is resolved with IgnoreCase, which is still true here. If no type is
                // found, TypeSyncServiceNonTrouveException is thrown.
                typeSynchro = TypeUtils.GetTypeCharge(fullNameSynchroService, false, IgnoreCase);
                if (typeSynchro == null)
                    throw new TypeSyncServiceNonTrouveException("La classe de synchronisation n'a pas été trouvée " + FullNameSynchroService);
            }
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        public SyncServiceAttribute(bool in_Synchronizable, Type in_TypeSynchro)
        {
            if (in_Synchronizable && in_TypeSynchro == null)
                throw new TypeSyncServiceANullException("Si la classe en cours permet d'être synchronisée, il faut déterminer le classe de synchronisation");

            synchronization = in_Synchronizable;
            typeSynchro = in_TypeSynchro;

            // A Type given with in_Synchronizable false is still kept and its full name recorded,
            // while Synchronization stays false.
            if (typeSynchro != null)
                fullNameSynchroService = in_TypeSynchro.FullName;
        }
    }
}
