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

	//#################### OxDrawingClass ####################
	/// <summary>
	/// Base of the drawing classes (transformation modes, save modes, watermarks).
	/// </summary>
	[Serializable]
	public abstract class OxDrawingClass : OxObject, IOxDrawingClass
	{
		private string tagName;

		protected OxDrawingClass()
		{
		}

		public abstract String Caption { get; }

		public abstract Guid DrawingClassId { get; }

		/// <summary>
		/// Free tag the caller uses to find the instance again.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public String TagName
		{
			get { return tagName; }
			set { tagName = value; }
		}
	}

	//#################### OxDrawingClassInfo ####################
	/// <summary>
	/// Registration record that creates instances of a drawing class.
	/// </summary>
	public abstract class OxDrawingClassInfo<T> : OxObject, IOxDrawingClassInfo<T>
		where T : IOxDrawingClass
	{
		private Type typeOfDrawingClass;

		protected OxDrawingClassInfo()
		{
		}

		public abstract String Caption { get; }

		public abstract Guid DrawingClassId { get; }

		public abstract T NewDrawingClass();

		/// <summary>
		/// Type of the instances NewDrawingClass creates, found once from a created instance.
		/// </summary>
		public Type TypeOfDrawingClass
		{
			get
			{
				if (typeOfDrawingClass == null)
				{
					T instance = NewDrawingClass();
					try
					{
						typeOfDrawingClass = instance.GetType();
					}
					finally
					{
						instance.Dispose();
					}
				}
				return typeOfDrawingClass;
			}
		}

		public virtual Boolean IsRegistry
		{
			get { return true; }
		}

		public override string ToString()
		{
			return Caption;
		}
	}
}
