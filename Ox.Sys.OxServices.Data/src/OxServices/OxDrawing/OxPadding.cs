/*
 * Holds four independent side margins as a mutable value type, which a property grid expands into
 * All, Left, Top, Right and Bottom.
 */
using System;
using System.ComponentModel;
using IxdeNia.Sys.ComposantModel;
using Ox.Sys.Helper;

namespace Ox.Sys.OxServices.OxDrawing
{
	/// <summary>
	/// Margins in pixels around a drawing.
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public struct OxPadding
	{
		public static readonly OxPadding Empty = new OxPadding(0);

		private int left;
		private int top;
		private int right;
		private int bottom;

		public OxPadding(int all) : this(all, all, all, all)
		{
		}

		public OxPadding(int left, int top, int right, int bottom)
		{
			this.left = left;
			this.top = top;
			this.right = right;
			this.bottom = bottom;
		}

		/// <summary>
		/// The common margin, or -1 when the four sides differ.
		/// </summary>
		[ITCSRDisplayName("OxPadding_All", typeof(OxSRProvider)), RefreshProperties(RefreshProperties.All)]
		public int All
		{
			// For example, (3,3,3,3) reads 3 and (3,0,3,3) reads -1. Setting All writes the same
			// value to all four sides at once.
			get { return (left == top && left == right && left == bottom) ? left : -1; }
			set { left = top = right = bottom = value; }
		}

		/// <summary>
		/// RefreshProperties.All makes the grid re-read every property after a side changes, so All
		/// follows the sides.
		/// </summary>
		[ITCSRDisplayName("OxPadding_Left", typeof(OxSRProvider)), RefreshProperties(RefreshProperties.All)]
		public int Left
		{
			get { return left; }
			set { left = value; }
		}

		[ITCSRDisplayName("OxPadding_Top", typeof(OxSRProvider)), RefreshProperties(RefreshProperties.All)]
		public int Top
		{
			get { return top; }
			set { top = value; }
		}

		[ITCSRDisplayName("OxPadding_Right", typeof(OxSRProvider)), RefreshProperties(RefreshProperties.All)]
		public int Right
		{
			get { return right; }
			set { right = value; }
		}

		[ITCSRDisplayName("OxPadding_Bottom", typeof(OxSRProvider)), RefreshProperties(RefreshProperties.All)]
		public int Bottom
		{
			get { return bottom; }
			set { bottom = value; }
		}

		public override string ToString()
		{
			// Gives the sides in left, top, right, bottom order, for example "1; 2; 3; 4".
			return String.Format("{0}; {1}; {2}; {3}", left, top, right, bottom);
		}
	}
}
