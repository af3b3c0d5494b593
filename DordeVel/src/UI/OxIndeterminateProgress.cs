/*
 * Draws a ring of circles that rotates inside a square control. A System.Timers.Timer tied to this
 * control invalidates and repaints it every RefreshRate milliseconds. Each paint copies a cached
 * background buffer, rebuilds the circle buffer at the current angle, draws it, and advances the
 * angle by one circle spacing. The geometry fields r, R, phi and theta come from IndicatorDiameter
 * and ControlWidthHeight and are recomputed whenever either changes. Property setters clamp their
 * input and drop the cached buffers they affect, so the next paint rebuilds them.
 */
using System;
using DordeVel.UI.Design;
using System.Drawing;
using System.Drawing.Drawing2D;
using IxdeNia.Sys;
using DordeVel.UI.UIInterfaces;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Timers;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace DordeVel.UI {
    /// <summary>
    /// A control for displaying an indeterminate progress indicator.
    /// </summary>
    [System.ComponentModel.ToolboxItem(true)]
    [System.ComponentModel.Designer(typeof(OxIndeterminateProgressDesigner))]
    [DockingAttribute(DockingBehavior.Never)]
    [SuppressMessage("Microsoft.Usage", "CA2240:ImplementISerializableCorrectly")]
    [Serializable]
    public class OxIndeterminateProgress : OxUserControl {

        /// <summary>
        /// Clamping ranges and defaults used by the setters: circle count 5 to 10, control side 20
        /// to 400 pixels, refresh period 50 to 300 milliseconds.
        /// </summary>
        private const int Max_CIRCLES_COUNT = 10;
        private const int Min_CIRCLES_COUNT = 5;
        private const int Default_CIRCLES_COUNT = 5;

        private const int Max_Ctrl_WIDTH_HEIGHT = 400;
        private const int Minimum_Ctrl_WIDTH_HEIGHT = 20;
        private const int Default_Ctrl_WIDTH_HEIGHT = 30;

        private const int Max_Indicator_Diameter = 100;
        private const int Min_Indicator_Diameter = 4;
        private const int Default_Indicator_Diameter = 8;

        private const int Max_Refresh_Rate = 300;
        private const int Min_Refresh_Rate = 50;
        private const int Default_Refresh_Rate = 100;

        private int circles_count = Default_CIRCLES_COUNT;
        private Color control_color = SystemColors.Control;
        private int control_width_height = Default_Ctrl_WIDTH_HEIGHT;
        /// <summary>
        /// Radians added to indicator_angle on each paint; UpdateIndicatorGeometry in the
        /// constructor replaces this initial value.
        /// </summary>
        private float indicator_angular_advance = 0.7f;
        private Color indicator_color = Color.Black;
        private int indicator_diameter = Default_Indicator_Diameter;
        private int refresh_rate = Default_Refresh_Rate;
        /// <summary>
        /// Disposes and nulls both cached buffers so the next paint recreates them. It is called
        /// with null arguments from the constructor, ControlWidthHeight and disposal.
        /// </summary>
        private void Cleanup(object sender, EventArgs e) {
            if (control_graphic != null) {
                control_graphic.Dispose();
                control_graphic = null;
            }
            if (indicator_graphic != null) {
                indicator_graphic.Dispose();
                indicator_graphic = null;
            }
        }
        Color background_color;
        OxGraphicsBuffer control_graphic;
        float indicator_angle;
        OxGraphicsBuffer indicator_graphic;
        ProgressType indicator_type;
        float phi;
        /// <summary>
        /// r is the circle radius and R the distance in pixels from the control centre to each
        /// circle centre; phi and theta are angles in radians set by UpdateIndicatorGeometry.
        /// </summary>
        float R, r;
        float theta;
        System.Timers.Timer timer;
        /// <summary>
        /// Sets a 564×461 designer size, which the constructor then replaces with a square of
        /// ControlWidthHeight.
        /// </summary>
        void InitializeComponent() {
            this.SuspendLayout();
            //
            // OxIndeterminateProgress
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Size = new System.Drawing.Size(564, 461);
            this.ResumeLayout(false);
        }
        /// <summary>
        /// Detaches Pulse before disposing the timer, then releases both buffers; the finally makes
        /// the base disposal run even if one of these throws.
        /// </summary>
        protected override void ExpliciteDipose() {
            try {
                timer.Elapsed -= new ElapsedEventHandler(Pulse);
                timer.Dispose();
                Cleanup(null, null);
            } finally {
                base.ExpliciteDipose();
            }
        }
        
        /// <summary>
        /// Update forces the paint immediately rather than waiting for the queue, and each paint
        /// advances the angle, so one tick is one animation step.
        /// </summary>
        void Pulse(object sender, ElapsedEventArgs e) {
            Invalidate();
            Update();
        }
        /// <summary>
        /// Builds the background buffer, a ControlWidthHeight square, filled with BackgroundColor
        /// over the client area grown by one pixel on each side.
        /// </summary>
        void NewControlGraphic() {
            if (control_graphic != null) {
                control_graphic.Dispose();
                control_graphic = null;
            }
            control_graphic = new OxGraphicsBuffer();
            using (Graphics target = this.CreateGraphics())
            if (control_graphic.CreateGraphicsBuffer(target, ControlWidthHeight, ControlWidthHeight)) {
                control_graphic.Graphics.SmoothingMode = SmoothingMode.HighQuality;
                Rectangle rect = this.ClientRectangle;
                rect.Inflate(1, 1);
                control_graphic.Graphics.FillRectangle(new SolidBrush(BackgroundColor), rect);
                rect.Inflate(-1, -1);
            }
        }
        /// <summary>
        /// Derives the ring geometry. Example with the defaults, diameter 8 and side 30: r = 4, R =
        /// 15 - 4 = 11, phi = -atan2(4, 11) ≈ -0.349 rad, theta = 2·phi ≈ -0.698 rad, and advance ≈
        /// 0.698 rad. theta is the spacing between consecutive circles and the advance is its
        /// negation, so each step shifts the ring by one circle slot.
        /// </summary>
        void UpdateIndicatorGeometry() {
            r = IndicatorDiameter / 2.0f;
            R = (ControlWidthHeight / 2.0f) - r;
            phi = -(float)Math.Atan2(r, R);
            theta = 2.0f * phi;
            indicator_angular_advance = -theta;
        }
        /// <summary>
        /// Converts to pixel offsets from the centre, truncating toward zero; the theta parameter
        /// hides the field of the same name.
        /// </summary>
        void PolarToCartesian(float radius, float theta, out int x, out int y) {
            double r = radius, t = theta;
            x = (int)(r * Math.Cos(t));
            y = (int)(r * Math.Sin(t));
        }
        /// <summary>
        /// Moves each colour channel toward 255 by factor and keeps alpha. Example for black with
        /// 0.25: 0 becomes 63.75, truncated to 63; the next call gives 111, then 147. If an
        /// exception is raised the result stays Black.
        /// </summary>
        Color lighter_color(Color color, float factor) {
            Color result = Color.Black;
            try {
                float r = ((255 - color.R) * factor) + color.R;
                float g = ((255 - color.G) * factor) + color.G;
                float b = ((255 - color.B) * factor) + color.B;
                result = Color.FromArgb(color.A, (int)r, (int)g, (int)b);

            } catch {
            }
            return result;
        }
        /// <summary>
        /// Rebuilds the circle buffer on every call, at the current indicator_angle. It first
        /// creates the background buffer if that is missing.
        /// </summary>
        void NewIndicatorGraphic() {
            if (control_graphic == null) {
                NewControlGraphic();
            }
            if (indicator_graphic != null) {
                indicator_graphic.Dispose();
                indicator_graphic = null;
            }
            indicator_graphic = new OxGraphicsBuffer();
            UpdateIndicatorGeometry();
            using (Graphics target = this.CreateGraphics())
            if (indicator_graphic.CreateGraphicsBuffer(target, ControlWidthHeight, ControlWidthHeight)) {
                Color ellipse_color = IndicatorColor;
                Graphics g = indicator_graphic.Graphics;
                g.SmoothingMode = SmoothingMode.HighQuality;
                Rectangle rect = this.ClientRectangle;
                g.FillRectangle(new SolidBrush(Color.Transparent), rect);
                // Circle i sits at angle phi + i·theta + indicator_angle. The first circle uses
                // IndicatorColor and each later one is a quarter lighter, so the ring fades along
                // its length.
                for (int ellipse_index = 0; ellipse_index < CirclesCount; ++ellipse_index) {
                    using (Brush brush = new SolidBrush(ellipse_color)) {
                        float ellipse_angle = phi + (ellipse_index * theta) + indicator_angle;
                        int x, y;
                        PolarToCartesian(R, ellipse_angle, out x, out y);
                        // Subtracting r turns the circle centre into the top-left corner of its
                        // bounding square, and adding half the control size moves the origin to
                        // the middle. Example with the defaults for a circle at angle 0: x = 11, y
                        // = 0, point = (22, 11), size 8×8.
                        Point point = new Point((int)(x - r) + (Width / 2), (int)(y - r) + (Height / 2));
                        Size size = new Size((int)(2 * r), (int)(2 * r));
                        g.FillEllipse(brush, new Rectangle(point, size));
                    }
                    ellipse_color = lighter_color(ellipse_color, 0.25f);
                }
            }
        }
        /// <summary>
        /// The order matters: the background buffer is drawn first, then the freshly rebuilt
        /// circles on top, and only then is the angle advanced for the next paint. The advance is
        /// positive, so the angle grows and is wrapped back by 2π once it passes 2π.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            if (control_graphic == null) {
                NewControlGraphic();
            }
            control_graphic.RenderGraphicsBuffer(e.Graphics);
            NewIndicatorGraphic();
            indicator_graphic.RenderGraphicsBuffer(e.Graphics);
            indicator_angle += indicator_angular_advance;
            // 360·π/180 equals 2π radians.
            float twoPI = 360.0f * (float)Math.PI / 180.0f;
            if (indicator_angle > twoPI) {
                indicator_angle -= twoPI;
            }
        }
        #region Public
        /// <summary>
        /// Sets the defaults, makes the control 30×30 through base.Width and base.Height, and
        /// enables double-buffered user painting. It then starts the timer at the default 100 ms,
        /// so the animation runs from construction on.
        /// </summary>
        public OxIndeterminateProgress() {
            InitializeComponent();
            Cleanup(null, null);
            indicator_diameter = Default_Indicator_Diameter;
            control_width_height = Default_Ctrl_WIDTH_HEIGHT;
            UpdateIndicatorGeometry();
            base.Width = ControlWidthHeight;
            base.Height = this.Width;
            background_color = Color.Transparent;
            circles_count = Default_CIRCLES_COUNT;
            control_color = SystemColors.Control;
            indicator_angle = 0.0f;
            indicator_color = Color.Black;
            indicator_type = ProgressType.Animated;
            refresh_rate = Default_Refresh_Rate;
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            this.UpdateStyles();
            timer = new System.Timers.Timer();
            timer.Interval = refresh_rate;
            // With this control as SynchronizingObject, Elapsed is marshalled through the control,
            // so Pulse runs on the UI thread.
            timer.SynchronizingObject = this;
            timer.Elapsed += new ElapsedEventHandler(Pulse);
            timer.Start();
            timer.Enabled = true;
        }
        [Category("IndeterminateProgress")]
        [DefaultValue(typeof(Color), "Black")]
        [Bindable(true)]
        public Color IndicatorColor {
            get {
                return indicator_color;
            }
            set {
                // Only the circle buffer depends on this colour, and OnPaint rebuilds that buffer
                // anyway, so the repaint shows the new colour.
                if (indicator_color != value) {
                    indicator_color = value;
                    if (indicator_graphic != null) {
                        indicator_graphic.Dispose();
                        indicator_graphic = null;
                    }
                    Invalidate();
                }
            }
        }
        [Category("IndeterminateProgress")]
        [DefaultValue(Default_Indicator_Diameter)]
        [Bindable(true)]
        public int IndicatorDiameter {
            get {
                return indicator_diameter;
            }
            set {
                if (indicator_diameter != value) {
                    indicator_diameter = value;
                    // Clamps to the range 4 to ControlWidthHeight / 2, then rounds down to an even
                    // number. Example with side 30: 15 stays 15 and becomes 14, while 2 becomes 4.
                    // The change check compares the raw value, before clamping.
                    indicator_diameter = Math.Min(Math.Max(indicator_diameter, Min_Indicator_Diameter), ControlWidthHeight / 2);
                    if ((indicator_diameter % 2) != 0) {
                        indicator_diameter--;
                    }
                    if (indicator_graphic != null) {
                        indicator_graphic.Dispose();
                        indicator_graphic = null;
                    }
                    UpdateIndicatorGeometry();
                    Invalidate();
                }
            }
        }
        [Category("IndeterminateProgress")]
        [DefaultValue(Default_CIRCLES_COUNT)]
        [Bindable(true)]
        public int CirclesCount {
            get {
                return circles_count;
            }
            set {
                if (circles_count != value) {
                    // Clamps to 5 to 10, so 12 becomes 10 and 3 becomes 5; both buffers are
                    // dropped and the geometry recomputed before the repaint.
                    circles_count = Math.Min(Math.Max(value, Min_CIRCLES_COUNT), Max_CIRCLES_COUNT);
                    if (control_graphic != null) {
                        control_graphic.Dispose();
                        control_graphic = null;
                    }
                    if (indicator_graphic != null) {
                        indicator_graphic.Dispose();
                        indicator_graphic = null;
                    }
                    UpdateIndicatorGeometry();
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Width, Height, Size and Padding are hidden read-only shadows, and Dock ignores
        /// assignments, so through this type the square's size is driven only by
        /// ControlWidthHeight.
        /// </summary>
        [Browsable(false)]
        public new int Width {
            get {
                return base.Width;
            }
        }
        [Browsable(false)]
        public new int Height {
            get {
                return base.Height;
            }
        }
        [Browsable(false)]
        public new Size Size {
            get {
                return base.Size;
            }
        }
        [Browsable(false)]
        public new Padding Padding {
            get {
                return base.Padding;
            }
        }
        [Browsable(false)]
        public override DockStyle Dock {
            get {
                return base.Dock;
            }
            set {
            }
        }

        [Category("IndeterminateProgress")]
        [DefaultValue(Default_Ctrl_WIDTH_HEIGHT)]
        [Bindable(true)]
        public int ControlWidthHeight {
            get {
                return control_width_height;
            }
            set {
                // Rounds odd values up to even, then clamps to 20 to 400. Examples: 25 gives 26, 7
                // gives 8 then 20, and 401 gives 402 then 400. The check compares the raw value,
                // so a request that clamps to the current size still rebuilds.
                if (control_width_height != value) {
                    control_width_height = value;
                    if ((control_width_height % 2) != 0) {
                        control_width_height++;
                    }
                    control_width_height = Math.Min(Math.Max(control_width_height, Minimum_Ctrl_WIDTH_HEIGHT), Max_Ctrl_WIDTH_HEIGHT);
                    base.Width = control_width_height;
                    base.Height = control_width_height;
                    // Keeps the diameter at most half the side and even: side 26 with diameter 14
                    // gives 13 & ~1 = 12.
                    if (indicator_diameter > control_width_height / 2) {
                        indicator_diameter = (control_width_height / 2) & ~1;
                    }

                    // Buffers sized for the old side are dropped and are recreated at the new size
                    // on the next paint.
                    Cleanup(null, null);
                    UpdateIndicatorGeometry();
                    Invalidate();
                }
            }
        }

        [Category("IndeterminateProgress")]
        [DefaultValue(typeof(SystemColors), "Transparent")]       
        [Bindable(true)]
        public Color BackgroundColor {
            get {
                return background_color;
            }
            set {
                // Both buffers are dropped because the background colour is drawn into the control
                // buffer.
                if (background_color != value) {
                    background_color = value;
                    if (control_graphic != null) {
                        control_graphic.Dispose();
                        control_graphic = null;
                    }
                    if (indicator_graphic != null) {
                        indicator_graphic.Dispose();
                        indicator_graphic = null;
                    }
                    Invalidate();
                }
            }
        }
        [Category("IndeterminateProgress")]
        [DefaultValue(ProgressType.Animated)]
        [Bindable(true)]
        public ProgressType IndicatorType {
            get {
                return indicator_type;
            }
            set {
                if (indicator_type != value) {
                    indicator_type = value;
                    Invalidate();
                }
            }
        }
        [Category("IndeterminateProgress")]
        [DefaultValue(Default_Refresh_Rate)]
        [Bindable(true)]
        public int RefreshRate {
            get {
                return refresh_rate;
            }
            set {
                if (refresh_rate != value) {
                    // Clamps to 50 to 300 ms, so 20 becomes 50. A running timer is stopped around
                    // the Interval change and restarted in the finally, so it keeps running even
                    // if the assignment throws; a stopped timer stays stopped.
                    bool enabled = timer.Enabled;
                    try {
                        refresh_rate = Math.Min(Math.Max(value, Min_Refresh_Rate), Max_Refresh_Rate);
                        if (enabled) {
                            timer.Stop();
                        }
                        timer.Interval = refresh_rate;
                    } finally {
                        if (enabled) {
                            timer.Start();
                        }
                    }
                }
            }
        }
        #endregion
    }
    /// <summary>
    /// Lets the designer move the control but not resize it with handles, since its size follows
    /// ControlWidthHeight.
    /// </summary>
    internal sealed class OxIndeterminateProgressDesigner : ControlDesigner {
        public override SelectionRules SelectionRules {
            get {
                return SelectionRules.Moveable | SelectionRules.Visible;
            }
        }
    }
}
