/*
 * An image holder tied to an owner object. It exposes the loaded image with its load mode and
 * error state, and can reload from its source. It applies either a transformation mode or a
 * caller-supplied delegate. Ownership checks through IsOwner, IsOwnerImage and
 * CanExtractImageByOwner govern cloning and extraction.
 */
using System;
using System.Drawing;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Contracts;

namespace Ox.Sys.OxServices.OxDrawing
{
	public interface IOxAImage : IDisposable
	{
		Image ImageSource { get; } 
		IResult Result { get;}
		Boolean IsError { get; }
		
		void Reload(Boolean reloadStream);
		void Reload();

		void Dispose(Object owner);

		String PathFileName { get;}
		
		Boolean StreamIsEmpty { get;}
		Boolean IsEmpty { get; }
		Boolean ResultIsNull { get;}
		Boolean IsSupportedTransformation { get; }
		OxLoadModeImage LoadMode { get;}
		Boolean ImageOwnerLess { get;}
		Boolean ImageExtracted { get; }
		IITCObject OwnerImage { get; } 

		IOxAImage Clone(IITCObject owner, OxLoadModeImage mode);
		Boolean IsOwnerImage(IITCObject value);
		Boolean IsOwner(IITCObject value);
		Boolean CanExtractImageByOwner(IITCObject ownerImage);

		IResult ApplyTransformation(OxTransformationMode mode);
		/// <summary>
		/// This overload runs a HighTrustTransformationHandler and, unlike the mode overload,
		/// returns no IResult.
		/// </summary>
		void ApplyTransformation(HighTrustTransformationHandler HighTrustTransformation);

		Image ExtractImage(IITCObject ownerImage);

	}
}
