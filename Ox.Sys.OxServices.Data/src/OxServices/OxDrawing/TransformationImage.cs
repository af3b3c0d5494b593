/*
 * Start, progress and completion handler shapes for image transformation. Also a transformer that
 * holds a source Image and runs its whole processing for an owner, returning an IOxAImage.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using IxdeNia.Sys.Interfaces;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxServices.OxDrawing;
using Ox.Sys.Helper;
using Ox.Sys.OxServices.Contracts;


namespace Ox.Sys.OxServices.OxDrawing
{
	public delegate void DoStartTransformationImageHandler(Object sender, DoStartTransformationImageArgs args);
	public delegate void DoProgressTransformationImageHandler(Object sender, DoProgressTransformationImageArgs args);
	public delegate void DoCompletedTransformationImageHandler(Object sender, DoCompletedEventArgs args);

	public interface IOxTansformationImage
	{
		Image Source { get; }

		IOxAImage GlobalProcessing(IITCObject owner);
	}
}
