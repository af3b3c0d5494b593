/*
 * Turns a watermark image into a rotated, margined and optionally flipped copy, then stamps it
 * onto a destination image at a set opacity, either once at a computed position or tiled over the
 * whole image. GetDestinationImage must run first: it stores in a field either a new bitmap built
 * from the source or the caller's source itself. InsertWatermarkImage then sizes the rotated
 * bounding box, shifts and rotates the drawing, applies the alpha-scaling color matrix and any
 * color key from a subclass, and places the result against that field. The rotated watermark stays
 * in a field until ResetImage or disposal frees it, unless ViewWatermarkImage is false. The image
 * subclass can run a transformation on the watermark first or load it from a file.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Diagnostics;
using IxdeNia.Sys;
using IxdeNia.Sys.ComposantModel;
using IxdeNia.Sys.Utils;
using Ox.Sys.Helper;
using Ox.Sys.ModelException;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.OxDrawing;
using Ox.Sys.OxServices.Ressources;

namespace Ox.Sys.OxServices.OxDrawing
{
	#region OxWaterMarkerSetting

	/// <summary>
	/// Permet de définir la manière dont s'éffectuera le drawing par l'obget <see cref="OxWaterMarker"/>
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[DebuggerDisplay("Caption = {Caption}")]
	public abstract class OxWaterMarkerSetting : OxDrawingClass
	{
		#region Private

		/// <summary>
		/// Set by GetDestinationImage; freed here only while cloneSource is true, otherwise it is
		/// the caller's image.
		/// </summary>
		[NonSerialized]
		private Image destinationImage;
		/// <summary>
		/// Rotated and flipped watermark built by InsertWatermarkImage; kept after drawing only
		/// while viewWatermarkImage is true.
		/// </summary>
		[NonSerialized]
		private Image watermarkImage;
		private int m_x;
		private int m_y;
		private OxRotateFlipType m_rotateFlip;
		private int angle;

		#endregion Private

		#region Constructor

		protected internal OxWaterMarkerSetting()
		{ }
		/// <summary>
		/// Frees the images before the base disposal; the finally makes the base run even if
		/// freeing throws.
		/// </summary>
		protected override void ExpliciteDispose()
		{
			try
			{
				ResetImage();
			}
			finally
			{
				base.ExpliciteDispose();
			}
		}
		#endregion Constructor

		#region Properties

		/// <summary>
		/// Permet de visualiser la watermarkImage après le drawing
		/// </summary>
		[Browsable(false)]
		public bool ViewWatermarkImage
		{
			get { return viewWatermarkImage; }
			set { viewWatermarkImage = value; }
		}
		/// <summary>
		/// Créer une copie de l'image source, pour retourner le résultat
		/// </summary>
		[Browsable(false)]
		public bool CloneSource
		{
			get { return cloneSource; }
			set
			{
				// The destination goes with the flag it was made under: a clone is freed and the
				// caller's source dropped, so ResetImage never frees the caller's image (a list
				// turns the flag off while it stamps its own destination, then back on).
				if (value != cloneSource)
				{
					if (cloneSource)
						ClassUtils.FreeAndNull(ref destinationImage);
					else
						destinationImage = null;
				}
				cloneSource = value;
			}
		}
		/// <summary>
		/// Image utilisé pour le watermarker
		/// </summary>
		[Browsable(false)]
		public Image WatermarkImage
		{
			get { return watermarkImage; }
		}
		[ITCSRDisplayName("OxWaterMarkerSetting_Margin", typeof(OxSRProvider)), ITCSRCategory("Category_Display", typeof(OxSRProvider))]
		public OxPadding Margin
		{
			get { return margin; }
			set { margin = value; }
		}
		/// <summary>
		/// Angle de rotation de la watermarkImage
		/// </summary>
		[ITCSRDisplayName("OxWaterMarkerSetting_Angle", typeof(OxSRProvider)), ITCSRCategory("Category_Display", typeof(OxSRProvider))]
		[TypeConverter(typeof(OxWrapValConverter))]
		public int Angle
		{
			get { return angle; }
			set { angle = value; }
		}
		/// <summary>
		/// Image résultante
		/// </summary>
		[Browsable(false)]
		public Image DestinationImage
		{
			get { return destinationImage; }
		}
		/// <summary>
		/// Position de la watermarkImage en fonction de la taille de la taille de la destinationImage
		/// </summary>
		[ITCSRDisplayName("OxWaterMarkerSetting_Position", typeof(OxSRProvider)), ITCSRCategory("Category_Display", typeof(OxSRProvider))]
		[DefaultValue(OxWatermarkPosition.TopLeft)]
		public OxWatermarkPosition Position
		{
			get { return this.m_position; }
			set { this.m_position = value; }
		}
		/// <summary>
		/// positionX
		/// </summary>
		[ITCSRDisplayName("OxWaterMarkerSetting_PositionX", typeof(OxSRProvider)), ITCSRCategory("Category_Display", typeof(OxSRProvider))]
		[TypeConverter(typeof(OxWrapValConverter))]
		[Browsable(false)]
		public int PositionX
		{
			get { return m_x; }
			// Negative values clamp to 0; only the Absolute position reads this value.
			set
			{
				m_x = value;
				if (m_x < 0)
					m_x = 0;
			}
		}
		/// <summary>
		/// positionY
		/// </summary>
		[ITCSRDisplayName("OxWaterMarkerSetting_PositionY", typeof(OxSRProvider)), ITCSRCategory("Category_Display", typeof(OxSRProvider))]
		[TypeConverter(typeof(OxWrapValConverter))]
		[Browsable(false)]
		public int PositionY
		{
			get { return m_y; }
			set
			{
				m_y = value;
				if (m_y < 0)
					m_y = 0;
			}
		}
		/// <summary>
		/// Opacity de la watermarkImage
		/// </summary>
		[ITCSRDisplayName("OxWaterMarkerSetting_PercentOpacity", typeof(OxSRProvider)), ITCSRCategory("Category_Apparence", typeof(OxSRProvider))]
		[TypeConverter(typeof(OxWrapValConverter))]
		public int PercentOpacity
		{
			// Reads the 0 to 1 opacity as a percentage, so 0.5 gives 50; setting 150 gives 1.5,
			// which the Opacity setter clamps to 1.
			get { return Convert.ToUInt16(Opacity * 100); }
			set { Opacity = value / 100.0f; }
		}
		/// <summary>
		/// Opacity de la watermarkImage
		/// </summary>
		[Browsable(false)]		
		public float Opacity
		{
			get { return m_opacity; }
			set
			{
				// Clamped to 0..1 because the value becomes the alpha factor of the color matrix
				// in InsertWatermarkImage.
				m_opacity = value;
				if (m_opacity > 1.0f)
					m_opacity = 1.0f;
				if (m_opacity < 0.0f)
					m_opacity = 0.0f;
			}
		}
		/// <summary>
		/// Rotate ou Flip la destinationImage
		/// </summary>
		[ITCSRDisplayName("OxWaterMarkerSetting_RotateFlip", typeof(OxSRProvider)), ITCSRCategory("Category_Apparence", typeof(OxSRProvider))]
		public OxRotateFlipType RotateFlip
		{
			get { return m_rotateFlip; }
			set { m_rotateFlip = value; }
		}


		#endregion Properties

		#region Functions
		/// <summary>
		/// Libère la mémoire utilisé pour les lmages <see cref="DestinationImage"/> et<see cref="WatermarkImage"/>
		/// </summary>
		public virtual void ResetImage()
		{
			// Libère la destinationImage si l'image source source à été cloner
			if (cloneSource)
				ClassUtils.FreeAndNull(ref destinationImage);
			// Libère la watermarkImage, quelque soit cloneSource. 
			// Attention dans ce cas DestinationImage ne contiendra pas la source + watermarkImage, seulement la source
			ClassUtils.FreeAndNull(ref watermarkImage);
		}
		/// <summary>
		/// Degrees to radians, so 30 gives about 0.5236.
		/// </summary>
		private static double GetRadians(double referenceAngle)
		{
			return (Math.PI * referenceAngle) / 180.0;
		}
		/// <summary>
		/// Folds the angle into 0..90 for the shift in GetXY. Between 90 and 180 this fold differs
		/// from the sizing fold: 120 gives 30 here but 60 there. Angles below 0 or above 360 pass
		/// through unchanged.
		/// </summary>
		private static double GetReferenceAngleForPositioning(int rotationInDegrees)
		{
			if ((rotationInDegrees >= 0) && (rotationInDegrees <= 90))
				return rotationInDegrees;
			else if ((rotationInDegrees > 90) && (rotationInDegrees <= 180))
				return (rotationInDegrees - 90);
			else if ((rotationInDegrees > 180) && (rotationInDegrees <= 270))
				return (rotationInDegrees - 180);
			else if ((rotationInDegrees > 270) && (rotationInDegrees <= 360))
				return (360 - rotationInDegrees);
			return rotationInDegrees;
		}
		/// <summary>
		/// Computes how far to shift the origin before rotating, so that a rotated watermark of
		/// size tw by th lands inside its bounding box at non-negative coordinates. For 30 degrees
		/// with tw 100 and th 50, sin 30 is 0.5, so out_XT is 25 and out_YT is 0. Angles above 270,
		/// and any outside 0..360, fall through to the last line, which shifts only Y.
		/// </summary>
		private static void GetXY(int rotation, float tw, float th, out int out_XT, out int out_YT)
		{
			out_XT = 0;
			out_YT = 0;
			double value = GetRadians(GetReferenceAngleForPositioning(rotation));
			if ((rotation >= 0) && (rotation <= 90))
			{
				out_XT = Convert.ToInt32(Math.Sin(value) * th);
				return;
			}

			if ((rotation > 90) && (rotation <= 180))
			{
				out_XT = Convert.ToInt32((Math.Sin(value) * tw) + (Math.Cos(value) * th));
				out_YT = Convert.ToInt32(Math.Sin(value) * th);
				return;
			}

			if ((rotation > 180) && (rotation <= 270))
			{
				out_XT = Convert.ToInt32(Math.Cos(value) * tw);
				out_YT = Convert.ToInt32((Math.Cos(value) * th) + (Math.Sin(value) * tw));
				return;
			}
			out_YT = Convert.ToInt32(Math.Sin(value) * tw);
		}
		/// <summary>
		/// Folds the angle into 0..90 so the sine and cosine in the size formulas stay
		/// non-negative; out-of-range angles pass through unchanged.
		/// </summary>
		private static double GetReferenceAngleForSizing(int rotationInDegrees)
		{
			if ((rotationInDegrees >= 0) && (rotationInDegrees <= 90))
				return rotationInDegrees;
			else if ((rotationInDegrees > 90) && (rotationInDegrees <= 180))
				return (180 - rotationInDegrees);
			else if ((rotationInDegrees > 180) && (rotationInDegrees <= 270))
				return (rotationInDegrees - 180);
			else if ((rotationInDegrees > 270) && (rotationInDegrees <= 360))
				return (360 - rotationInDegrees);
			return rotationInDegrees;
		}
		private static int GetRotatedRectangleWidth(float width, float height, int rotation)
		{
			return GetRotatedRectangleWidth(width, height, GetRadians(GetReferenceAngleForSizing(rotation)));
		}
		/// <summary>
		/// Bounding-box width of a rotated rectangle, rounded up. A 100 by 50 rectangle at 30
		/// degrees gives 86.6 + 25 = 111.6, so 112.
		/// </summary>
		private static int GetRotatedRectangleWidth(float width, float height, double rotationInRadians)
		{
			double v1 = width * Math.Cos(rotationInRadians);
			double v2 = height * Math.Sin(rotationInRadians);
			return Convert.ToInt32(Math.Ceiling((v1 + v2)));
		}
		private static int GetRotatedRectangleHeight(float width, float height, int rotation)
		{
			return GetRotatedRectangleHeight(width, height, GetRadians(GetReferenceAngleForSizing(rotation)));
		}
		/// <summary>
		/// Bounding-box height, rounded up. The same 100 by 50 rectangle at 30 degrees gives 50 +
		/// 43.3 = 93.3, so 94.
		/// </summary>
		private static int GetRotatedRectangleHeight(float width, float height, double rotationInRadians)
		{
			double v1 = width * Math.Sin(rotationInRadians);
			double v2 = height * Math.Cos(rotationInRadians);
			return Convert.ToInt32(Math.Ceiling((v1 + v2)));
		}

		/// <summary>
		/// The base size is the watermark's own size; the text subclass scales it.
		/// </summary>
		protected virtual void CalcNewSize(Image watermark, out int Width, out int Height)
		{
			Width = watermark.Width;
			Height = watermark.Height;
		}
		/// <summary>
		/// Builds a new bitmap the size of the rotated bounding box plus margins, then draws the
		/// resized watermark into it, rotated about the shifted origin. A 100 by 50 watermark at 30
		/// degrees with no margin gives 112 by 94. The caller owns the returned bitmap, and the
		/// input watermark is left untouched.
		/// </summary>
		protected virtual Image GetWatermarkImage(Image watermark)
		{
			int newWidth, newHeight;

			// Recalcule la width, et height
			CalcNewSize(watermark, out newWidth, out newHeight);
			// Calcul width/height ++ margin pour l'image final
			int w = GetRotatedRectangleWidth(newWidth, newHeight, angle);
			int h = GetRotatedRectangleHeight(newWidth, newHeight, angle);
			// Création d'une watermarkImage rotate
			Bitmap newImage = new Bitmap(w + margin.Left + margin.Right, h + margin.Top + margin.Bottom);
			// Change la résolution en fonction de la watermarkImage original
			newImage.SetResolution(watermark.HorizontalResolution, watermark.VerticalResolution);
			using (Graphics graph = Graphics.FromImage(newImage))
			{
				int xTranslate, yTranslate;
				GetXY(angle, newWidth, newHeight, out xTranslate, out yTranslate);
				// The shift must come before RotateTransform so the rotation turns about the
				// shifted origin. The margins are added to the shift so they stay empty around the
				// rotated image.
				graph.TranslateTransform(xTranslate + margin.Left, yTranslate + margin.Top);
				graph.RotateTransform(angle);
				graph.SmoothingMode = SmoothingMode.HighQuality;
				graph.DrawImage(watermark, 0, 0, newWidth, newHeight);
			}
			return newImage;
		}
		/// <summary>
		/// Permet de rajouter les transparenciesColor
		/// </summary>
		/// <param name="attributes"></param>
		protected virtual void SetTransparentColor(ImageAttributes attributes)
		{ }
		/// <summary>
		/// With cloneSource, ResetImage first frees the previous clone and watermark, then the
		/// field takes the new bitmap. Without it, the caller's source is stored and drawn on in
		/// place.
		/// </summary>
		protected Image GetDestinationImage(Image source)
		{
			if (cloneSource)
			{
				ResetImage();
				destinationImage = OxAImage.NewBitmap(source);
			}
			else
				destinationImage = source;
			return destinationImage;
		}
		/// <summary>
		/// The destinationImage parameter hides the field, yet GetWatermarkPosition reads the
		/// field, so callers must pass the image that GetDestinationImage stored; both callers here
		/// do.
		/// </summary>
		protected void InsertWatermarkImage(Image destinationImage, Image watermark)
		{
			if (watermark == null)
				throw new OxArgumentNullException("Watermark");
			if (m_opacity < 0.0f || m_opacity > 1.0f)
				throw new OxIndexOutOfRangeException("Opacity");

			watermarkImage = GetWatermarkImage(watermark);
			// The flip is applied after rotation and the position is computed afterwards, so a
			// rotate-flip that swaps width and height is placed with its swapped size. The cast
			// maps OxRotateFlipType to RotateFlipType by numeric value.
			watermarkImage.RotateFlip((RotateFlipType) m_rotateFlip);
			Point p = GetWatermarkPosition();
			Rectangle r = new Rectangle(p.X, p.Y, watermarkImage.Width, watermarkImage.Height);

			// An identity color matrix except for the alpha row, which scales each pixel's alpha
			// by m_opacity: at 0.4, an opaque pixel's alpha of 255 becomes 102.
			float[][] matrixItems = {
                                        new float[] {1, 0, 0, 0, 0},
                                        new float[] {0, 1, 0, 0, 0},
                                        new float[] {0, 0, 1, 0, 0},
                                        new float[] {0, 0, 0, m_opacity, 0},
                                        new float[] {0, 0, 0, 0, 1}};

			ColorMatrix colorMatrix = new ColorMatrix(matrixItems);

			ImageAttributes attributes = new ImageAttributes();
			try
			{

				attributes.SetColorMatrix(colorMatrix);
				// Called after the matrix is set, so a subclass can add a color key to the same
				// attributes.
				SetTransparentColor(attributes);

				// Every position except Mosaic draws the watermark once at the computed point.
				if (m_position != OxWatermarkPosition.Mosaic)
				{
					using (Graphics graph = Graphics.FromImage(destinationImage))
					{
						graph.SmoothingMode = SmoothingMode.HighQuality;
						graph.DrawImage(watermarkImage, r, 0, 0, watermarkImage.Width, watermarkImage.Height, GraphicsUnit.Pixel, attributes);
					}
				}
				else
				{
					// Mosaic tiles the watermark with a texture brush over a bitmap the size of
					// the destination and outlines it in black. That bitmap is then drawn over the
					// destination through the same attributes, so opacity and the color key apply
					// to every tile.
					using (Bitmap bmp = new Bitmap(destinationImage.Width, destinationImage.Height))
					{
						r = new Rectangle(p.X, p.Y, bmp.Width, bmp.Height);

						using (TextureBrush brush = new TextureBrush(watermarkImage))
						{
							using (Pen p1 = new Pen(Color.Black))
							{
								using (Graphics graph = Graphics.FromImage(bmp))
								{
									graph.SmoothingMode = SmoothingMode.HighQuality;
									graph.FillRectangle(brush, r);
									graph.DrawRectangle(p1, r);
								}
							}
						}

						using (Graphics graph = Graphics.FromImage(destinationImage))
						{
							graph.SmoothingMode = SmoothingMode.HighQuality;
							graph.DrawImage(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height), 0, 0, bmp.Width, bmp.Height, GraphicsUnit.Pixel, attributes);
						}
					}
				}
			}
			finally
			{
				// Disposed in finally so the attributes are released even when drawing throws; in
				// that case the rotated watermark stays in its field until ResetImage.
				attributes.Dispose();
				attributes = null;
			}
			// Libère la watermarkImage temporaire qui contient la image rotaté et edité...
			if (!viewWatermarkImage)
				ClassUtils.FreeAndNull(ref watermarkImage);
		}
		/// <summary>
		/// Places the watermark against the size of the destination field. For an 800 by 600
		/// destination and a 200 by 100 watermark, BottomRight gives (600, 500) and Center gives
		/// (300, 250). A watermark larger than the destination yields negative coordinates and is
		/// clipped. Mosaic, TopLeft and any value no case lists give (0, 0); Absolute uses
		/// PositionX and PositionY.
		/// </summary>
		private Point GetWatermarkPosition()
		{
			int PositionX = 0;
			int PositionY = 0;
			switch (m_position)
			{
				case OxWatermarkPosition.Absolute:
					PositionX = m_x;
					PositionY = m_y;
					break;

				case OxWatermarkPosition.Mosaic:
					PositionX = 0;
					PositionY = 0;
					break;

				case OxWatermarkPosition.TopLeft:
					PositionX = 0;
					PositionY = 0;
					break;

				case OxWatermarkPosition.TopRight:
					PositionX = destinationImage.Width - watermarkImage.Width;
					PositionY = 0;
					break;
				case OxWatermarkPosition.TopMiddle:
					PositionX = (destinationImage.Width - watermarkImage.Width) / 2;
					PositionY = 0;
					break;

				case OxWatermarkPosition.BottomLeft:
					PositionX = 0;
					PositionY = destinationImage.Height - watermarkImage.Height;
					break;
				case OxWatermarkPosition.BottomRight:
					PositionX = destinationImage.Width - watermarkImage.Width;
					PositionY = destinationImage.Height - watermarkImage.Height;
					break;
				case OxWatermarkPosition.BottomMiddle:
					PositionX = (destinationImage.Width - watermarkImage.Width) / 2;
					PositionY = destinationImage.Height - watermarkImage.Height;
					break;

				case OxWatermarkPosition.MiddleLeft:
					PositionX = 0;
					PositionY = (destinationImage.Height - watermarkImage.Height) / 2;
					break;
				case OxWatermarkPosition.MiddleRight:
					PositionX = destinationImage.Width - watermarkImage.Width;
					PositionY = (destinationImage.Height - watermarkImage.Height) / 2;
					break;

				case OxWatermarkPosition.Center:
					PositionX = (destinationImage.Width - watermarkImage.Width) / 2;
					PositionY = (destinationImage.Height - watermarkImage.Height) / 2;
					break;
			}
			return new Point(PositionX, PositionY);
		}
		#endregion Functions
		#region Variables

		private float m_opacity = 1.0f;
		private OxWatermarkPosition m_position = OxWatermarkPosition.TopLeft;
		private OxPadding margin = OxPadding.Empty;
		/// <summary>
		/// True by default, so by default the drawing goes onto a copy and the source is left
		/// unchanged.
		/// </summary>
		private bool cloneSource = true;
		/// <summary>
		/// True by default, so the rotated watermark stays available through WatermarkImage until
		/// ResetImage.
		/// </summary>
		private bool viewWatermarkImage = true;

		#endregion
	}
	#endregion OxWaterMarkerSetting

	#region OxWaterMarkerJpegSetting

	/// <summary>
	/// Settings pour un watermark au format Image
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public sealed class OxWaterMarkerImageSetting : OxWaterMarkerSetting
	{
		#region Private
		private OxTransformationMode transformation = null;
		private Color transparentColor = Color.Empty;
		#endregion Private

		#region Constructor + Guid + Caption

		internal static Guid WaterMarkerImageSettingGuid
		{
			get { return waterMarkerImageSettingGuid; }
		}
		/// <summary>
		/// Fixed identifier returned by DrawingClassId for this setting type.
		/// </summary>
		private static Guid waterMarkerImageSettingGuid = new Guid("2DD59EF6-E2BF-4857-AD97-550B55ADCA37");
		internal static string WaterMarkerImageSettingCaption
		{
			get { return SR.OxWaterMarkerImageSetting_Caption; }
		}
		public override string Caption
		{
			get { return WaterMarkerImageSettingCaption; }
		}
		[Browsable(false)]
		public override Guid DrawingClassId
		{
			get { return waterMarkerImageSettingGuid; }
		}

		public OxWaterMarkerImageSetting()
			: base()
		{ }

		#endregion Constructor

		#region Properties
		/// <summary>
		/// Permet de définir la "couleur transparente" à ignoré
		/// </summary>
		[ITCSRDisplayName("OxWaterMarkerImageSetting_TransparentColor", typeof(OxSRProvider)), ITCSRCategory("Category_Display", typeof(OxSRProvider))]
		public Color TransparentColor
		{
			get { return transparentColor; }
			set { transparentColor = value; }
		}
		/// <summary>
		/// Permet d'éffectué un traitement sur l'image source avant le drawing du watermark
		/// </summary>
		[TypeConverter(typeof(OxRegistriesTransformationModeConverter))]
		[RefreshProperties(RefreshProperties.All)]
		[ITCSRDisplayName("OxWaterMarkerImageSetting_Transformation", typeof(OxSRProvider)), ITCSRCategory("Category_Display", typeof(OxSRProvider))]
		public OxTransformationMode Transformation
		{
			get { return transformation; }
			// The previous transformation is freed before the new one is stored, so this setting
			// owns whatever is assigned to it.
			set
			{
				ClassUtils.FreeAndNull(ref transformation);
				transformation = value;
			}
		}
		#endregion Properties

		#region Functions

		/// <summary>
		/// Créer un new OxTransformationMode à partir d'un info
		/// </summary>
		/// <param name="transformationModeInfo"></param>
		/// <returns></returns>
		[RefreshProperties(RefreshProperties.All)]
		public OxTransformationMode SetTransformation(OxTransformationModeInfo transformationModeInfo)
		{
			if (transformationModeInfo == null)
				throw new OxArgumentNullException("transformationModeInfo");
			// Creates the transformation through the info's NewDrawingClass and stores it through
			// the property, which frees any previous one.
			Transformation = transformationModeInfo.NewDrawingClass();
			return Transformation;
		}
		public override void ResetImage()
		{
			// Resets the transformation first; the finally makes the base still free the images if
			// that reset throws.
			try
			{
				if (transformation != null)
					transformation.Reset();
			}
			finally
			{
				base.ResetImage();
			}
		}
		/// <summary>
		/// Insert un filename comme watermark
		/// </summary>
		/// <param name="source"></param>
		/// <param name="filename"></param>
		public IResult DrawImage(Image source, string filename)
		{
			// A failed open comes back as an error result instead of an exception; r is disposed
			// in finally on every path.
			IDataResult<System.IO.FileStream> r = OxFileUtils.GetFileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read);
			try
			{
				if (r.IsError)
					return new ResultService(r);
				DrawImage(source, Image.FromStream(r.Data));
				return ResultServiceHelper.NewResultOK();
			}
			finally
			{
				r.Dispose();
			}
		}
		/// <summary>
		/// Insert un watermark
		/// </summary>
		/// <param name="source"></param>
		/// <param name="watermark"></param>
		public void DrawImage(Image source, Image watermark)
		{
			// GetDestinationImage must run first because InsertWatermarkImage positions the
			// watermark against the field it sets.
			InsertWatermarkImage(GetDestinationImage(source), watermark);
		}
		protected override void ExpliciteDispose()
		{
			try
			{
				ClassUtils.FreeAndNull(ref transformation);
			}
			finally
			{
				base.ExpliciteDispose();
			}

		}
		protected override Image GetWatermarkImage(Image watermark)
		{
			// With a transformation, the watermark is processed first, and its DestinationImage,
			// not the original, is what gets sized and rotated.
			if (transformation != null)
			{
				transformation.Processing(watermark);
				return base.GetWatermarkImage(transformation.DestinationImage);
			}
			else
				return base.GetWatermarkImage(watermark);
		}
		protected override void SetTransparentColor(ImageAttributes attributes)
		{
			// The same color is given as both ends of the key range, so only pixels of exactly
			// that color become transparent; Color.Empty adds no key.
			if (transparentColor != Color.Empty)
				attributes.SetColorKey(transparentColor, transparentColor);
		}
		#endregion Public Functions
	}
	#endregion OxWaterMarkerJpegSetting
}
