/*
 * Size validator for main images. It bounds sizes between 175x175 and 1200x1200 and uses
 * ImageResizeHelper.MainSize, read at construction, as the default.
 */
using System;
using System.Drawing;
using Ox.Sys.Helper;
namespace Ox.Sys.OxServices.OxDrawing
{
	/// <summary>
	/// valideur d'une image principale
	/// </summary>
	[Serializable]
	internal sealed class OxMainImageValidatorTransformationMode : OxSysImageValidatorTransformationMode
	{
		/// <summary>
		/// These bounds are tighter than the default validator's 80x80 minimum and 2000x2000
		/// maximum.
		/// </summary>
		private Size maxSize = new Size(1200, 1200);
		private Size minSize = new Size(175,175);
		private Size defaultSize = ImageResizeHelper.MainSize;

		public OxMainImageValidatorTransformationMode()
		{
		}



		public override Size DefaultSize
		{
			get { return defaultSize; }
		}

		public override Size MaxSize
		{
			get { return maxSize; }
		}

		public override Size MinSize
		{
			get { return minSize; }
		}
	}
}
