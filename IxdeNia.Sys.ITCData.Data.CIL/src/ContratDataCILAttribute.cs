using System;
using System.Reflection;

namespace IxdeNia.Sys.ITCData.Data.CIL
{
    /// <summary>
    /// Contrat (type) dans lequel le code IL copie les données de la classe mappée, et les types de
    /// membres mappés à copier.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class ContratDataCILAttribute : Attribute
    {
        private readonly Type contrat;
        private TypeMemberCIL regles = TypeMemberCIL.Defaut;

        public ContratDataCILAttribute(Type contrat)
        {
            this.contrat = contrat;
        }

        public Type Contrat
        {
            get { return contrat; }
        }

        public TypeMemberCIL Regles
        {
            get { return regles; }
            set { regles = value; }
        }
    }

    /// <summary>
    /// Membre du contrat (champ, propriété ou méthode) qui reçoit la valeur du membre mappé,
    /// cherché par son nom dans Contrat ou, sans Contrat, dans le contrat de la classe.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = false)]
    public sealed class ContratDataMemberCILAttribute : Attribute
    {
        private readonly Type contrat;
        private readonly string memberName;
        private bool ignoreCase;
        private FiltreContratDataMemberType filter = FiltreContratDataMemberType.Default;

        public ContratDataMemberCILAttribute(string memberName)
        {
            this.memberName = memberName;
        }

        public ContratDataMemberCILAttribute(string memberName, bool ignoreCase)
            : this(memberName)
        {
            this.ignoreCase = ignoreCase;
        }

        public ContratDataMemberCILAttribute(Type contrat, string memberName)
            : this(memberName)
        {
            this.contrat = contrat;
        }

        public Type Contrat
        {
            get { return contrat; }
        }

        public string MemberName
        {
            get { return memberName; }
        }

        /// <summary>
        /// Recherche du nom sans tenir compte de la casse
        /// </summary>
        public bool IgnoreCase
        {
            get { return ignoreCase; }
            set { ignoreCase = value; }
        }

        public FiltreContratDataMemberType Filter
        {
            get { return filter; }
            set { filter = value; }
        }

        /// <summary>
        /// Types de membres cherchés : les propriétés du contrat (les champs du membre mappé ont le
        /// même nom à la casse près), ou les champs / méthodes quand le filtre les nomme sans
        /// nommer les propriétés.
        /// </summary>
        public MemberTypes FiltreMemberType
        {
            get
            {
                if ((filter & FiltreContratDataMemberType.Property) == FiltreContratDataMemberType.Property)
                    return MemberTypes.Property;
                MemberTypes result = 0;
                if ((filter & FiltreContratDataMemberType.Field) == FiltreContratDataMemberType.Field)
                    result |= MemberTypes.Field;
                if ((filter & FiltreContratDataMemberType.Method) == FiltreContratDataMemberType.Method)
                    result |= MemberTypes.Method;
                if (result == 0)
                    result = MemberTypes.Property;
                return result;
            }
        }
    }

    /// <summary>
    /// Membre mappé que le code IL ne copie pas.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public sealed class IgnoreContratDataMemberCILAttribute : Attribute
    {
    }
}

namespace IxdeNia.Sys.ITCData.Data.CIL
{
    /// <summary>
    /// Type ou membre qu'aucun code IL ne doit lire : la génération lève TypeofException
    /// (enveloppée dans ITCNoContratCILException quand IsInnerException).
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
    public sealed class NoContratDataCILAttribute : Attribute
    {
        private Type typeofException = typeof(ITCNoContratCILException);
        private string message;
        private bool isInnerException;

        public Type TypeofException
        {
            get { return typeofException; }
            set { typeofException = value; }
        }

        public string Message
        {
            get { return message; }
            set { message = value; }
        }

        public bool IsInnerException
        {
            get { return isInnerException; }
            set { isInnerException = value; }
        }
    }
}
