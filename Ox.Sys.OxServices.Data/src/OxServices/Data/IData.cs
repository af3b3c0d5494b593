using System;

namespace Ox.Sys.OxServices.Data
{
	/// <summary>
	/// This interface defines a base data object.
	/// </summary>
	public interface IData : IDisposable
	{
		/// <summary>
		/// The valnetia Id is a group level id. It is used in business applications.
		/// </summary>
		int ValnetiaId { get; set; }

		/// <summary>
		/// The Id is used if needed to define a unique criterion of selection at a table level.
		/// It can be valnetia Id.
		/// </summary>
		int Id { get; set; }
	}
}
