using System;
using Ox.Sys.OxServices.Contracts ;

namespace Ox.Sys.OxServices.OxDrawing
{
	/// <summary>
	/// Interface utilisé pour les CallBack des tâches
	/// </summary>
	public interface ITransformationImageUserState
	{
		/// <summary>
		/// Indique si l'image est une nouvelle image ou l'image Originale
		/// </summary>
		bool IsInitialImage
		{
			get;
		}

		/// <summary>
		/// Argument passé pour l'appel asynchrone
		/// </summary>
		object Argument
		{
		get;
		}

		/// <summary>
		/// Pour indiquer l'annulation du traitement
		/// </summary>
		bool Cancel
		{
		// The only writable member: the job's consumer sets it to true to request cancellation of
		// the running processing.
		get ; 
		set ; 
		}

		TransformationImageAction CurrentAction
		{
		get;
		}

		OxTransformationMode CurrentTransformationMode
		{
			get;
		}

		string PathFileName
		{
		get;
		}

		IOxAImage CurrentAImage
		{
		get;
		}

		TransformationImageAction StartAction
		{
		get;
		}

		IResult[] Results
		{
		get;
		}

		/// <summary>
		/// Holds the exception when IsError is true; read it after checking IsError.
		/// </summary>
		Exception Error
		{
		get;
		}

		/// <summary>
		/// Progress of the running task, expected within 0 to 100.
		/// </summary>
		int ProgressPercentage
		{
		get ;
		}

		/// <summary>
		/// Indique si une erreur c'est produit lors de la dernière tache
		/// </summary>
		bool IsError
		{
		 get;

		}
	}
}
