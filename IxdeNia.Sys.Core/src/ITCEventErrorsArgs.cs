using System;

namespace IxdeNia.Sys
{
	/// <summary>
	/// Classe ITCEventErrorsArgs.
	/// </summary>
	public class ITCEventErrorsArgs : ITCEventArgs
	{
		/// <summary>
		/// Null when the error comes from a console source.
		/// </summary>
		private object senderSite;
		/// <summary>
		/// Source de l'ïérreur.. (-Nul si provient de S_Console-)
		/// </summary>
		public  object SenderSite 
		{
			get { return senderSite; }
		}

		/// <summary>
		/// Get-Si l'erreur est traitable.
		/// </summary>
		public bool IsErreurTraitable 
		{
			get { return Get_IsErreurTraitable(); }
		}
		
		private System.Exception exection;

		private bool erreurTraitee;
		/// <summary>
		/// Set/Get - true si l'erreur est traité, si l'utilisateur la traite.
		/// </summary>
		public bool  ErreurTraitee 
		{
			get
			{
				return erreurTraitee;
			}
			// Ignored when Get_IsErreurTraitable returns false, so subclasses can make the flag
			// fixed.
			set
			{
				if (Get_IsErreurTraitable())
					erreurTraitee = value;
			}
		}
		private string methodeNameExeption = string.Empty;
		/// <summary>
		/// Get - Retourne le nom de la methode qui a dit l'erreur si il y en a une
		/// </summary>
		public string MethodeNameExeption 
		{
			get { return methodeNameExeption; }
		}

		/// <summary>
		/// Get - Retourne true si il y a une erreur
		/// </summary>
		public bool IsException 
		{
				get	{	return (exection !=null);	}
		}

		/// <summary>
		/// Set/Get -L'erreur.. Retourne Null si il n'y pas d'erreur
		/// </summary>
		public System.Exception E 
		{
			get {return exection;}
			// Keeps MethodeNameExeption in step: TargetSite name when available, otherwise empty,
			// including for null.
			set {exection = value; 

			if (exection !=null)
				if (exection.TargetSite !=null)
				{
					methodeNameExeption = exection.TargetSite.Name;
					return;
				}
			methodeNameExeption = string.Empty;
				}
		}
		/// <summary>
		/// Get - niveau du message d'erreur..
		/// </summary>
		public ITCNiveauErreur  Niveau 
		{
			get 
			{
				return Get_Niveau(); 
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="_SenderSite"> Source de l'erreur .. null si provient d'un formulaire Console.</param>
		/// <param name="_MethodeName"> Methode où l'erreur a eu lieu.. </param>
		/// <param name="_Message"> Message d'erreur.. </param>
		public ITCEventErrorsArgs(object _SenderSite, string _MethodeName, string _Message)
		{
			senderSite = _SenderSite;
			// MethodeName, Message, Trace and CommandLine are readonly fields, assignable only in
			// constructors.
			MethodeName = _MethodeName;
			Message = _Message;
			// The stack trace is taken at construction, so it shows where the args were created,
			// not where the exception was thrown.
			Trace = System.Environment.StackTrace;
			CommandLine = System.Environment.CommandLine;
		}
		public ITCEventErrorsArgs(object _SenderSite, string _MethodeName): 
            this(_SenderSite, _MethodeName, string.Empty)
		{
			
		}

		public ITCEventErrorsArgs(object _SenderSite) : 
            this(_SenderSite, string.Empty, string.Empty)
		{
			// Overrides the empty values from the chained constructor, since readonly fields may
			// be reassigned in the constructor body.
			MethodeName = "Methode Inconnue";

			if (_SenderSite !=null)
				Message = _SenderSite.GetType().ToString();
			else
				Message = "Erreur Inconnue";
		}

		/// <summary>
		/// Subclasses override this to set the level; the base returns ne_Error.
		/// </summary>
		protected virtual ITCNiveauErreur Get_Niveau()
		{
			return ITCNiveauErreur.ne_Error;
		}
		/// <summary>
		/// Retourne true
		/// </summary>
		/// <returns></returns>
		protected virtual bool Get_IsErreurTraitable()
		{
			return true;
		}

		/// <summary>
		/// Variable ne jamais accéder de l'exterieur..
		/// </summary>
		public readonly string Trace			= string.Empty;
		/// <summary>
		/// Variable ne jamais accéder de l'exterieur..
		/// </summary>
		public readonly string CommandLine		= string.Empty;
		/// <summary>
		/// Variable ne jamais accéder de l'exterieur..
		/// </summary>
		public readonly string MethodeName		= string.Empty;
		/// <summary>
		/// Variable ne jamais accéder de l'exterieur..
		/// </summary>
		public readonly string Message			= string.Empty;		

	}
}
