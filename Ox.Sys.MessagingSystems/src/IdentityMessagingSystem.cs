using System;
using Ox.Sys.MessagingSystems;
using IxdeNia.Sys;
using IxdeNia.Sys.ITCReflection;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.ITCRuntime.ITCSerialization;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;

namespace Ox.Sys.MessagingSystems
{

    /// <summary>
    /// Class abstraite de systemes de communications (Inter Process Comumincation) entre plusieurs IOxIdentityMessaging.<br></br>
    /// Chaque identité permet d'échanger avec une autre suivant l'identité cible.<br></br>
    /// La cible est obtenu soit automatiquement par des serveurs partagé en réseaux, soit par des identités partagées en réseaux.<br></br>
    /// Les identités peuvent avoir des besoins d'enregistrement pour recevoir des messages abstraitement.
    /// </summary>
    /// <threadsafety static="true" instance="false"/>
    [Serializable]
    public abstract class IdentityMessagingSystem : ITCIdentifInstanceComparer<string, IOxIdentityMessaging>, IOxIdentityMessaging
    {
        /// <summary>
        /// Holds the result state behind Result, IsError, IsOk, IsWarning and GetCopy. Every
        /// constructor creates it, so those members and SetResult or SetError can use it once
        /// construction has run.
        /// </summary>
        private OxBuilderAgregatResult aResult;

        /// <summary>
        /// Owner of Identity
        /// </summary>
        public abstract object Owner { get; }

        /// <summary>
        /// Reference type
        /// </summary>
        public abstract ReferenceInstanceClassType ReferenceType { get; }

        /// <summary>
        /// Recyclable
        /// </summary>
        public abstract bool IsReusable { get; }

        /// <summary>
        /// Ceci permet de définir le format du dictionnaires des messages.
        /// </summary>
        public abstract IITCContextFormatter MessageFormatter { get; }

        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="name">Nom de l'indentité obligatoire et unique.</param>
        /// <param name="objectComparer">Comparateur des noms des identités.</param>
        protected IdentityMessagingSystem(string name, IITCObjectComparer<string> objectComparer)
            : base(name, objectComparer)
        {
            aResult = new OxBuilderAgregatResult();
        }

        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="name">Nom de l'indentité obligatoire et unique.</param>
        /// <param name="objectComparer">Comparateur des noms des identités.</param>
        /// <param name="leaveToDispose">Si le booléen vaut true, alors l'objet objectComparer répond lorsqu'il reçoit un Dispose
        /// sinon objectComparer peut recevoir plusieurs fois un Dispose, cela doit dans ce cas être géré que ce soit par le
        /// contrat ou le comparateur.</param>
        protected IdentityMessagingSystem(string name, IITCObjectComparer<string> objectComparer, bool leaveToDispose)
            : base(name, objectComparer, leaveToDispose)
        {
            aResult = new OxBuilderAgregatResult();
        }

        /// <summary>
        /// Constructeur (string name, string serverName, int bufferSize).
        /// </summary>
        /// <param name="name"></param>
        /// <param name="serverName"></param>
        /// <param name="bufferSize"></param>
		protected IdentityMessagingSystem(string name, string serverName, int bufferSize) : base(name, new ITCInsensitiveStringComparer(), true)
        {
            // The server name and buffer size are stored as given, with no check for null, empty
            // or non-positive values. The factories pass the pipe name already built, not the bare
            // server name.
            _ServerName = serverName;
            _BufferSize = bufferSize;
            // The result holder is created last, after the base has set up the insensitive name
            // comparer that this instance owns for disposal.
            aResult = new OxBuilderAgregatResult();
        }

        //---------------------------------------------------------------------
        // AbstractClass
        //---------------------------------------------------------------------

        /// <summary>
        /// Libération qui vient d'un dispose explicite, elle ne doit pas arriver pas côté GC.
        /// Attention, elle peut arriver plusieurs fois selon la méthode utilisée.
        /// </summary>
        protected override void ExpliciteDispose()
        {
            // The result holder is freed inside try so that the base disposal in finally still
            // runs if freeing throws. Because disposal can run more than once, FreeAndNull nulls
            // the field after the first release.
            try
            {
                ClassUtils.FreeAndNull(ref aResult);
            }
            finally
            {
                // Base disposal runs last, once this level's state has been released.
                base.ExpliciteDispose();
            }
        }

        /// <summary>
        /// Construit un result par defaut.
        /// </summary>
        /// <param name="result">Result.</param>
        protected void SetResult(IResult result)
        {
            // Calling this after disposal reaches a nulled holder, since ExpliciteDispose clears
            // aResult.
            aResult.SetResult(result);
        }

        /// <summary>
        /// Définit une erreur.  
        /// </summary>
        /// <param name="message">Message particulier pour overrider le message de error.</param>
        /// <param name="error">erreur.</param>
        protected void SetError(string message, Exception error)
        {
            aResult.SetError(message, error);
        }

        /// <summary>
        /// Définit une erreur.  
        /// </summary>
        /// <param name="error">erreur.</param>
        protected void SetError(Exception error)
        {
            aResult.SetError(error);
        }

        //---------------------------------------------------------------------
        // IOxAgregatResult members 
        //---------------------------------------------------------------------

        /// <summary>
        /// Result.
        /// </summary>
        public IResult Result
        {
            get
            {
                // Every result query is forwarded to the shared holder, so its state is the one
                // SetResult and SetError last wrote.
                return aResult.Result;
            }
        }

        /// <summary>
        /// Error exist
        /// </summary>
        public bool IsError
        {
            get
            {
                return aResult.IsError;
            }
        }

        /// <summary>
        /// Ok exist
        /// </summary>
        public bool IsOk
        {
            get
            {
                return aResult.IsOk;
            }
        }

        /// <summary>
        /// Warning exist
        /// </summary>
        public bool IsWarning
        {
            get
            {
                return aResult.IsWarning;
            }
        }

        //---------------------------------------------------------------------
        // Proprietes
        //---------------------------------------------------------------------

        /// <summary>
        /// Nom du serveur système.
        /// </summary>
        private string _ServerName;

        /// <summary>
        /// Nom du serveur système.
        /// </summary>
        public string ServerName
        {
            get { return _ServerName; }
            protected set
            {
                _ServerName = value;
            }
        }

        /// <summary>
        /// Nom de l'identité.
        /// </summary>
        public string Name
        {
            // The identity name is the Id given to the base, so comparisons follow the comparer
            // chosen at construction, which is case-insensitive for the server-name constructor.
            get { return this.Id; }
        }

        /// <summary>
        /// Taille du buffer à Créer pour les pho.
        /// </summary>
        private int _BufferSize;

        /// <summary>
        /// Taille du buffer à Créer pour les pho.
        /// </summary>
        public int BufferSize
        {
            get { return _BufferSize; }
            protected set { _BufferSize = value; }
        }
        //---------------------------------------------------------------------
        // IOxAgregatResult members 
        //---------------------------------------------------------------------

        /// <summary>
        /// Obtient un result realisé sous la forme d'une copy pour l'appelant.
        /// </summary>
        /// <returns>result.</returns>
        public IResult GetCopy()
        {
            // The caller receives a copy, so changing it leaves this identity's own result
            // unchanged.
            return aResult.GetCopy();
        }
    }
}
