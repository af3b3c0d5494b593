using System;
using System.Drawing;
using Ox.Sys.OxServices.Contracts;

namespace Ox.Sys.OxServices.OxDrawing
{
	/// <summary>
	/// Size limits used to accept or reject a transformation target.
	/// </summary>
	public interface IOxImageValidatorTransformationMode : IDisposable
	{
		/// <summary>
		/// Gets a value indicating whether this instance is persistant.
		/// </summary>
		/// <value>
		/// <c>true</c> if this instance is persistant; otherwise, <c>false</c>.
		/// </value>
		Boolean IsPersistant { get;}

		/// <summary>
		/// Gets the default size.
		/// </summary>
		/// <value>The default size.</value>
		Size DefaultSize { get;}

		/// <summary>
		/// Gets the max size.
		/// </summary>
		/// <value>The max size.</value>
		Size MaxSize { get;}

		/// <summary>
		/// Gets the min size.
		/// </summary>
		/// <value>The min size.</value>
		Size MinSize { get;}

		/// <summary>
		/// strictComparison selects whether limits are compared strictly or inclusively.
		/// </summary>
		IResult Validate(Size destinationSize, Boolean strictComparison);

		/// <summary>
		/// Throws instead of returning the result.
		/// </summary>
		void ThrowExceptionValidate(Size destinationSize, Boolean strictComparison);
	}
}
