/*
 * Message texts for IL generation and contract errors, used as composite format strings whose {n}
 * slots take type and member names; "\r" separates the general header from the detail.
 */
using System;

namespace IxdeNia.Sys.ITCData.Data.CIL
{
    internal class ITCResCILErreur
    {
		public const String ErrorCILMessage = "Impossible de générer le code IL.\r";		

		// Type non publique
        public const String MessageErreurCIL_TypeNonAccessible = "Le type {0} n'est pas accéssible (Private ou Internal)";
        /// <summary>
        /// Same text as ErrorCILMessage followed by MessageErreurCIL_TypeNonAccessible, with {0} as
        /// the type name.
        /// </summary>
        public const String TypePrivate = "Impossible de générer le code IL.\rLe type {0} n'est pas accéssible (Private ou Internal)";
        /// <summary>
        /// {0} appears twice, so the type name is repeated before {1} in the dotted member
        /// reference.
        /// </summary>
        public const String TypePrivateDefautTypeContrat = "Impossible de générer le code IL.\rLe type {0} n'est pas accéssible (Private ou Internal) pour le ContratDataMember par défaut {0}.{1}";

		// Field Et Proprerty non Accessible
        public const String NotAccessible = "Impossible de générer le code IL.\r{0}.{1} n'est pas accessible : {2}";
        /// <summary>
        /// Each reason phrase here holds no placeholder, so it can fill a string slot such as {2}
        /// of NotAccessible.
        /// </summary>
        public const String PropertyLectureSeule = "propriétée en lecture seule";
        public const String PropertyEcritureSeule = "propriétée en ecriture seule";
        public const String PropertyPrivee = "La propriétée est déclarée en privée";
        public const String FieldReadOnly = "Le champ est en lecture seul";
        public const String FieldPrive = "Le champ est déclaré en privé";
        public const String MethodPrivee = "La méthode est déclarée en privée";


        // Erreur Contrat
        public const String MessageErreurContratCIL = "Impossible de générer le code IL.\rLe contrat n'est pas valide : {0}";
        public const String ContratCILNull = "Le contrat n'est pas défini, contrat à Null";
        public const String ContratCILNonAccessible = "Le type {0} n'est pas accéssible (Private ou Internal)";
        public const String ContratCILMemberNameNonDef = "MemberName non défini";
        /// <summary>
        /// Holds two dotted pairs, so formatting needs four arguments in the order {0}.{1} then
        /// {2}.{3}.
        /// </summary>
        public const String ContratCILMemberNameNonResolu = "Le nom de la propriétée ou du champ n'a pas été résolu, {0}.{1} pour le map. {2}.{3}";
        /// <summary>
        /// {0} follows a line break and takes the text of the signatures that were found.
        /// </summary>
        public const String ContratCILMemberNameAmbigu = "Plusieurs signatures ont été trouvées : \r{0}";
    }
}
