using System.Windows.Forms;

namespace DordeVel.UI.CommonControls
{
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// This class represents a radiobutton ui component which
	/// supports different back color when it "on" and "off".
	/// </summary>
	
    public class OxRadioButton : RadioButton
	{
		
		
		/// <summary>
		/// Member variable to hold the "on" color of the button
		/// </summary>
		private Color m_OnColor;

		/// <summary>
		/// Member variable to hold the "off" color of the button
		/// </summary>
		private Color m_OffColor;

		/// <summary>
		/// Member variable to store the size and location of the circle we draw
		/// </summary>
		private Rectangle m_circle;

		/// <summary>
		/// Member variable to store the pen we used to draw the outline of the circle
		/// </summary>
		private Pen m_outline;


		/// <summary>
		/// The circle is a fixed 10x10 at (1,7) and does not scale with the font. The outline pen
		/// is transparent, so the outline does not show.
		/// </summary>
		public OxRadioButton() 
		{
			// Setup the default circle size and position
			m_circle = new Rectangle(1, 7, 10, 10);

			// Setup the default pen
			m_outline = new Pen( new SolidBrush( Color.Transparent ), 1);

			// We want to handle transparency ourselves in order to always have the ui component
			// draw its background as though no other ui component was no the same area
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			this.BackColor = Color.Transparent;
		}



		/// <summary>
		/// Property that will get/set the on color of the button
		/// </summary>
		public Color OnColor
		{
			get { return m_OnColor; }
			set 
			{ 
				// White and Transparent are stored as Color.Empty; when checked, an Empty OnColor
				// leaves the standard glyph unpainted.
				if (value == Color.White || value == Color.Transparent)
					m_OnColor = Color.Empty;
				else
					m_OnColor = value; 
			}
		}




		/// <summary>
		/// Property that will get/set the off color of the button
		/// </summary>
		public Color OffColor
		{
			get { return m_OffColor; }
			set 
			{ 
				// OnPaint fills with OffColor even when it is Empty; Empty has zero alpha, so
				// nothing shows.
				if (value == Color.White || value == Color.Transparent)
					m_OffColor = Color.Empty;
				else
					m_OffColor = value; 
			}
		}





		/// <summary>
		/// Overridden method defined in Control class.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPaint(PaintEventArgs e) 
		{
			// The standard glyph is painted first, and the coloured circle is drawn over it.
			base.OnPaint( e );

			// Save/Get a reference to the graphics class from the 
			// paint events args.
			Graphics g = e.Graphics;

			// Set the smoothing in the graphic layer
			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

			// Determine our drawing colors
			if (this.Checked == true) 
			{
				// If we are using the "on" back color, fill it
				if (this.OnColor != Color.Empty) 
				{
					// Fill the circle with our "on" color
					g.FillEllipse(new SolidBrush(this.OnColor), m_circle);

					// Draw outline
					g.DrawEllipse(m_outline, m_circle);		

				}

			}
			else 
			{
				// Fill the circle with our "off" color
				g.FillEllipse(new SolidBrush(this.OffColor), m_circle);
			
				// Draw outline
				g.DrawEllipse(m_outline, m_circle);

			}

		}


	}
}
