/*
 * Size validator for the default setting. It bounds images between an 80x80 minimum and a
 * 2000x2000 maximum. Its default size is ImageResizeHelper.MainSize, read when the instance is
 * created.
 */
using System;
using System.Drawing;
using Ox.Sys.Helper;
namespace Ox.Sys.OxServices.OxDrawing
{

	/// <summary>
	/// Validateur d'image pour un paramétrage par défaut
	/// </summary>
	[Serializable]
	internal sealed class OxDefaultImageValidatorTransformationMode : OxSysImageValidatorTransformationMode
	{
		private Size maxSize = new Size(2000, 2000);
		private Size minSize = new Size(80,80);
		private Size defaultSize = ImageResizeHelper.MainSize;

		public OxDefaultImageValidatorTransformationMode()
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
