/*
 * Builds GDI+ linear gradient brushes and colour blends, and makes a bitmap transparent by
 * sampling its background colour from a chosen pixel. The brush overloads cast
 * ITCGradientDirection to the brush angle and can replace the plain two-colour gradient with a
 * three-stop blend. For transparency, an ITCAutoTransparent position goes through Get_Point and
 * Get_BackColor, and the colour found is passed to Bitmap.MakeTransparent.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using IxdeNia.Sys.Utils.Classes;
using IxdeNia.Sys;

namespace IxdeNia.Sys.Utils
{
    public static class GraphiqueUtils
    {

        /// <summary>
        /// The enum value, cast to float, is passed to the brush as the gradient angle in degrees.
        /// </summary>
        public static LinearGradientBrush NewLinearBrush(Rectangle rect, Color debut, Color fin, ITCGradientDirection direction)
        {
            return new LinearGradientBrush(rect, debut, fin, (float)direction);
        }

        public static LinearGradientBrush NewLinearBrush(Rectangle rect, Color debut, Color fin, ITCGradientDirection direction, float position, ITCGradientPosition typepos)
        {
            // gp_Calcule ignores position and gp_Libre applies it through a blend; any other value
            // falls back to the plain brush.
            switch (typepos)
            {
                case ITCGradientPosition.gp_Calcule:
                    return GraphiqueUtils.NewLinearBrush(rect, debut, fin, direction);
                case ITCGradientPosition.gp_Libre:
                    return GraphiqueUtils.NewLinearBrush(rect, debut, fin, direction, position);
            }
            return GraphiqueUtils.NewLinearBrush(rect, debut, fin, direction);
        }

        public static LinearGradientBrush NewLinearBrush(Rectangle rect, Color debut, Color fin, ITCGradientDirection direction, float position)
        {
            LinearGradientBrush ret = new LinearGradientBrush(rect, debut, fin, (float)direction);
            // InterpolationColors replaces the start and end colours given to the constructor, and
            // gd_None makes the blend a single colour.
            ret.InterpolationColors = GraphiqueUtils.NewColorBlend(debut, fin, direction == ITCGradientDirection.gd_None, position);
            return ret;
        }

        /// <summary>
        /// Has three stops: debut at 0 and at position, then fin (or debut again when mono) at 1.
        /// With position 0.3, the first 30% is solid debut and the gradient to fin fills the rest.
        /// A position between 0 and 1 keeps the stops ascending.
        /// </summary>
        public static ColorBlend NewColorBlend(Color debut, Color fin, bool mono, float position)
        {
            ColorBlend ret = new ColorBlend();
            Color[] DArray = new Color[3];
            DArray[0] = debut;
            if (mono)
                DArray[2] = DArray[0];
            else
                DArray[2] = fin;
            DArray[1] = DArray[0];
            ret.Colors = DArray;
            ret.Positions = new float[] { 0f, position, 1f };
            return ret;
        }

        /// <summary>
        /// Two-stop version; with mono both stops hold debut, which gives a solid fill.
        /// </summary>
        public static ColorBlend NewColorBlend(Color debut, Color fin, bool mono)
        {
            ColorBlend ColorB = new ColorBlend();
            Color[] DArray = new Color[2];
            DArray[0] = debut;
            if (mono)
                DArray[1] = DArray[0];
            else
                DArray[1] = fin;
            ColorB.Colors = DArray;
            ColorB.Positions = new float[] { 0f, 1f };
            return ColorB;
        }

        /// <summary>
        /// Names the pixel sampled as the background colour: one of the four corners or the centre.
        /// </summary>
        public enum ITCAutoTransparent
        {
            at_HautGauche,
            at_BasGauche,
            at_HautDroite,
            at_BasDroite,
            at_Centre
        }

        /// <summary>
        /// Corners use Width - 1 and Height - 1, the last valid pixel indices. The centre uses
        /// integer division, so a 5 x 4 image samples (2, 2). A value outside the cases leaves (0,
        /// 0).
        /// </summary>
        public static Point Get_Point(Image img, ITCAutoTransparent trans)
        {
            Point p;
            p = new Point();

            switch (trans)
            {
                case ITCAutoTransparent.at_BasDroite:
                    p.Y = img.Height - 1;
                    p.X = img.Width - 1;
                    break;
                case ITCAutoTransparent.at_BasGauche:
                    p.Y = img.Height - 1;
                    p.X = 0;
                    break;
                case ITCAutoTransparent.at_Centre:
                    p.X = img.Width / 2;
                    p.Y = img.Height / 2;
                    break;
                case ITCAutoTransparent.at_HautDroite:
                    p.Y = 0;
                    p.X = img.Width - 1;
                    break;
                case ITCAutoTransparent.at_HautGauche:
                    p.Y = 0;
                    p.X = 0;
                    break;
            }

            return p;
        }

        public static Color Get_BackColor(Bitmap bmp, ITCAutoTransparent trans)
        {
            return GraphiqueUtils.Get_BackColor(bmp, GraphiqueUtils.Get_Point(bmp, trans));
        }

        /// <summary>
        /// Returns Color.Empty when the bitmap or point is not assigned; otherwise it reads the
        /// pixel, which must lie inside the bitmap.
        /// </summary>
        public static Color Get_BackColor(Bitmap bmp, Point pix)
        {
            if (ClassUtils.Assigned(bmp) && (ClassUtils.Assigned(pix)))
            {
                return bmp.GetPixel(pix.X, pix.Y);
            }
            return Color.Empty;
        }

        /// <summary>
        /// Samples the background at the chosen position, then makes that colour transparent.
        /// </summary>
        public static bool MakeTransparent(Bitmap bmp, ITCAutoTransparent trans)
        {
            return GraphiqueUtils.MakeTransparent(bmp, GraphiqueUtils.Get_BackColor(bmp, trans));
        }

        public static bool MakeTransparent(Bitmap bmp, Point pix)
        {
            return GraphiqueUtils.MakeTransparent(bmp, GraphiqueUtils.Get_BackColor(bmp, pix));
        }

        /// <summary>
        /// Bitmap.MakeTransparent turns every pixel of the given colour transparent. Returns false
        /// without changing anything when the bitmap or colour is not assigned.
        /// </summary>
        public static bool MakeTransparent(Bitmap bmp, Color color)
        {
            if (ClassUtils.Assigned(bmp) && (ClassUtils.Assigned(color)))
            {
                bmp.MakeTransparent(color);
                return true;
            }
            return false;
        }
    }
}
