/*
 * Stamps a text string onto an image as a watermark. OxWaterMarkerText holds the text and one text
 * setting, forwards font, color and scale to that setting, and on processing resets and then asks
 * it to draw when the text is not empty. The setting renders the string to a bitmap sized by
 * measuring it on the destination image. It then hands that bitmap to the shared watermark code,
 * which scales it by the ratio, rotates it, positions it and blends it. OxWaterMarkerTextInfo is
 * the factory that creates the marker for its setting's id.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.ComponentModel;
using System;
using IxdeNia.Sys.ComposantModel;
using IxdeNia.Sys;
using Ox.Sys.Helper;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxComponentModel;
using Ox.Sys.ModelException;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Ressources;
using Ox.Sys.OxServices.Helpers;


namespace Ox.Sys.OxServices.OxDrawing
{
	#region OxWaterMarkerText
	/// <summary>
	/// Classe de watermark de texte
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[DefaultProperty("Text")]
	public sealed class OxWaterMarkerText : OxWaterMarker
	{
		#region Private
		/// <summary>
		/// Permet de stocker les propriété du Watermark 
		/// </summary>
		private OxWaterMarkerTextSetting waterMarkerTextSetting;
		/// <summary>
		/// Permet de stocker le texte à afficher en watermark
		/// </summary>
		private string text;
		#endregion Privet
		#region Constructeur
		public OxWaterMarkerText()
			: base()
		{
			// The marker owns this setting and disposes it along with itself.
			waterMarkerTextSetting = new OxWaterMarkerTextSetting();
		}
		public override OxWaterMarkerSetting WaterMarkerSetting
		{
			get { return waterMarkerTextSetting; }
		}
		#endregion Constructeur
		#region Properties

		[Browsable(false)]
		public override bool Enabled
		{
			// Null or empty text disables drawing.
			get	{ return !STRUtils.IsNullOrEmpty(text);}
		}

		[Browsable(false)]
		public float ScaleRatio
		{
			get { return waterMarkerTextSetting.ScaleRatio; }
			set { waterMarkerTextSetting.ScaleRatio = value; }
		}

		[Browsable(false)]
		public Font Font
		{
			get { return waterMarkerTextSetting.Font; }
			set { waterMarkerTextSetting.Font = value; }
		}
		[Browsable(false)]
		public Color FontColor
		{
			get { return waterMarkerTextSetting.FontColor; }
			set { waterMarkerTextSetting.FontColor = value; }
		}
		[ITCSRDisplayName("OxWaterMarkerText_Text", typeof(OxSRProvider)), ITCSRCategory("Category_Apparence", typeof(OxSRProvider))]
		[DefaultValue(null)]
		public string Text
		{
			get { return text; }
			set 
			{
				// Only a change reported by STRUtils.IdemString triggers a reset, so assigning the
				// same text keeps the current result.
				if (! STRUtils.IdemString(text, value))
				{
					text = value;
					this.Reset();
				}
			}
		}
		#endregion Properties

		#region Protected methodes
		protected override void DoProcessing(Image source)
		{
			// Reset runs before drawing, so a previous result is cleared even when the text is now
			// empty.
			Reset();
			if (Enabled)
			{
				waterMarkerTextSetting.DrawText(source, text);
			}
		}
		protected override void ExpliciteDispose()
		{
			try
			{
				waterMarkerTextSetting.Dispose();
			}
			finally
			{
				base.ExpliciteDispose();
			}
		}
		#endregion Private methodes
	}
	#endregion OxWaterMarkerText

	#region OxWaterMarkerTextInfo
	internal sealed class OxWaterMarkerTextInfo : OxWaterMarkerInfo
	{
		public OxWaterMarkerTextInfo() :base () {}

		/// <summary>
		/// Takes the id and caption from the text setting, so the info and the setting share one
		/// Guid.
		/// </summary>
		public override Guid DrawingClassId
		{
			get { return OxWaterMarkerTextSetting.WaterMarkerTextSettingGuid; }
		}
		public override string Caption
		{
			get { return OxWaterMarkerTextSetting.WaterMarkerTextSettingCaption; }
		}
		/// <summary>
		/// Permet de créer une instance de la classe à travers l'info
		/// </summary>
		/// <returns>OxWaterMarkerText</returns>
		public override OxWaterMarker NewDrawingClass()
		{
			return new OxWaterMarkerText();
		}
	}
	#endregion OxWaterMarkerTextInfo

	#region OxWaterMarkerTextSetting
	/// <summary>
	/// WaterMarkerSetting pour les Texts
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public sealed class OxWaterMarkerTextSetting : OxWaterMarkerSetting
	{
		#region Private
		private static Guid waterMarkerTextSettingGuid = new Guid("A993B622-A68D-4F61-9F99-06DF8BCC62A6");
		private Font font = new Font(FontFamily.GenericSansSerif, 10);
		private Color fontColor = Color.Black;
		private float scaleRatioText = 1.0f;
		#endregion Private

		#region Contructeur + Guid + Caption
		internal static Guid WaterMarkerTextSettingGuid
		{
			get { return waterMarkerTextSettingGuid; }
		}
		internal static string WaterMarkerTextSettingCaption
		{
			get { return SR.OxWaterMarkerTextSetting_Caption; }
		}
		public override string Caption
		{
			get { return WaterMarkerTextSettingCaption; }
		}
		[Browsable(false)]
		public override Guid DrawingClassId
		{
			get { return waterMarkerTextSettingGuid; }
		}
		public OxWaterMarkerTextSetting()
			: base()
		{}
		#endregion Contructeur

		#region Properties
		[ITCSRDisplayName("OxWaterMarkerTextSetting_PercentScaleRatio", typeof(OxSRProvider)), ITCSRCategory("Category_Display", typeof(OxSRProvider))]
		[TypeConverter(typeof(OxWrapValConverter))]
		public int PercentScaleRatio
		{
			get { return (((int)scaleRatioText) -1) * 100; }
			set
			{
				// Clamped to 0..1000, then divided as integers: 250 gives 1 + 2, a ratio of 3, and
				// 50 gives a ratio of 1.
				if (value < 0)
					value = 0;
				if (value > 1000)
					value = 1000;
				scaleRatioText = 1 + (value / 100);
			}
		}
		/// <summary>
		/// Indice de taille de la fonte
		/// </summary>
		[Browsable(false)]
		public float ScaleRatio
		{
			get { return scaleRatioText; }
			set
			{
				// Ratios below 1 clamp to 1, so the text is never drawn smaller than its measured
				// size.
				scaleRatioText = value;
				if (scaleRatioText < 1)
					scaleRatioText = 1;
			}
		}
		/// <summary>
		/// Font utilisé
		/// </summary>
		[ITCSRDisplayName("OxWaterMarkerTextSetting_Font", typeof(OxSRProvider)), ITCSRCategory("Category_Display", typeof(OxSRProvider))]
		public Font Font
		{
			get { return font; }
			set 
			{ 
				// Null is rejected, and the previous font is freed, so this setting owns the
				// assigned font.
				if (value == null)
					throw new OxArgumentNullException("Font");
				ClassUtils.FreeAndNull(ref font);
				font = value; 
			}
		}
		/// <summary>
		/// Fond de la couleur du texte
		/// </summary>
		[ITCSRDisplayName("OxWaterMarkerTextSetting_FontColor", typeof(OxSRProvider)), ITCSRCategory("Category_Display", typeof(OxSRProvider))]
		public Color FontColor
		{
			get { return fontColor; }
			set { fontColor = value; }
		}
		#endregion Properties
		#region Functions:DrawText
		/// <summary>
		/// Drawing text
		/// </summary>
		public void DrawText(Image source, string text)
		{
			if (source == null)
				throw new OxArgumentNullException("source");
			if (STRUtils.IsNullOrEmpty(text))
				throw new OxArgumentNullException("text");

			// GetTextWatermark also calls GetDestinationImage, which sets DestinationImage, so it
			// must run before InsertWatermarkImage reads that property. The text bitmap is
			// disposed here; the rotated copy the base keeps is a separate image.
			using (Image waterMark = GetTextWatermark(source, text))
			{
				InsertWatermarkImage(DestinationImage, waterMark);
			}
		}

		#endregion Functions:DrawText
		protected override void ExpliciteDispose()
		{
			try
			{
				ClassUtils.FreeAndNull(ref font);
			}
			finally
			{
				base.ExpliciteDispose();
			}
		}
		#region Private methodes
		/// <summary>
		/// Scales the measured text bitmap, so 80 by 20 at ratio 1.5 gives 120 by 30.
		/// </summary>
		protected override void CalcNewSize(Image watermark, out int width, out int height)
		{
			width = Convert.ToInt32(watermark.Width * scaleRatioText);
			height = Convert.ToInt32(watermark.Height * scaleRatioText);
		}
		#endregion Filter
		#region GetWatermark
		/// <summary>
		/// Measures the string in the font on the destination image, then draws it in fontColor at
		/// the origin of a bitmap that size; a measured width of 80.7 becomes 80 pixels. The caller
		/// owns the returned bitmap.
		/// </summary>
		private Image GetTextWatermark(Image source, string text)
		{
			Brush brush = new SolidBrush(fontColor);
			SizeF newSize;
			Image originalImage = GetDestinationImage(source);
			using (Graphics graph = Graphics.FromImage(originalImage))
				newSize = graph.MeasureString(text, font);

			Bitmap newImage = new Bitmap((int)newSize.Width, (int)newSize.Height);
			//Set the resolution for the new image based on the resolution for the original image
			newImage.SetResolution(originalImage.HorizontalResolution, originalImage.VerticalResolution);
			using (Graphics graph = Graphics.FromImage(newImage))
			{
				graph.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
				graph.DrawString(text, font, brush, 0, 0);
			}
			return newImage;
		}
		#endregion GetWatermark
	}
	#endregion OxWaterMarkerTextSetting
}
