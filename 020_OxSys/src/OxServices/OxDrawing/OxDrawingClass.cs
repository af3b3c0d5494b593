using System;
using IxdeNia.Sys.Interfaces;

namespace Ox.Sys.OxServices.OxDrawing
{
	//#################### IOxDrawingClass ####################
	public interface IOxDrawingClass :
		IDisposable
	{
		/// <summary>
		/// Display caption for a drawing class identified by DrawingClassId.
		/// </summary>
		String Caption { get; }
		Guid DrawingClassId { get; }

		String TagName { get; set; }
	}

	//#################### IDrawingClassInfo ####################
	public interface IDrawingClassInfo : IDisposable
	{
		/// <summary>
		/// Registration record for a drawing class. IsRegistry tells whether it is registered.
		/// </summary>
		Type TypeOfDrawingClass { get; }
		String Caption { get; }
		Guid DrawingClassId { get; }
		Boolean IsRegistry { get; }


	}
	// #################### IOxDrawingClassInfo ####################
	public interface IOxDrawingClassInfo<T> :
		IDrawingClassInfo,
		IDisposable
		where T : IOxDrawingClass
	{
		/// <summary>
		/// Creates a new instance of the described class each call.
		/// </summary>
		T NewDrawingClass();
	}

}
