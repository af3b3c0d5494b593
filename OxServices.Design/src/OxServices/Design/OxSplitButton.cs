/*
 * Draws a separator and a down arrow in the rightmost SplitWidth pixels when ShowSplit is on, and
 * turns a left press there into opening the ContextMenuStrip. InSplit is the one test shared by
 * both mouse handlers. Without a ContextMenuStrip the split area is only drawn, and the whole face
 * still clicks.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DordeVel.UI
{
  #region OxSplitButton
  /// <summary>
  /// Button whose right-hand part (when ShowSplit is set) opens its ContextMenuStrip under the
  /// button instead of raising Click.
  /// </summary>
  [ToolboxItem(false)]
  internal class OxSplitButton : Button
  {
    private const int SplitWidth = 16;
    private bool showSplit;

    [DefaultValue(false)]
    public bool ShowSplit
    {
      get { return showSplit; }
      set
      {
        showSplit = value;
        // Repaints so the arrow appears or disappears at once.
        Invalidate();
      }
    }

    private bool InSplit(Point location)
    {
      return showSplit && ContextMenuStrip != null && location.X >= Width - SplitWidth;
    }

    protected override void OnMouseDown(MouseEventArgs mevent)
    {
      if (mevent.Button == MouseButtons.Left && InSplit(mevent.Location))
      {
        ContextMenuStrip.Show(this, new Point(0, Height));
        return;
      }
      base.OnMouseDown(mevent);
    }

    protected override void OnMouseUp(MouseEventArgs mevent)
    {
      // Skipping the base handler stops Button from turning this release into a Click, matching
      // the press swallowed in OnMouseDown.
      if (InSplit(mevent.Location))
        return;
      base.OnMouseUp(mevent);
    }

    protected override void OnPaint(PaintEventArgs pevent)
    {
      base.OnPaint(pevent);
      if (!showSplit)
        return;
      // Separator and arrow of the split part.
      int x = Width - SplitWidth;
      pevent.Graphics.DrawLine(SystemPens.ControlDark, x, 4, x, Height - 5);
      int cx = x + SplitWidth / 2, cy = Height / 2;
      Point[] arrow = { new Point(cx - 3, cy - 1), new Point(cx + 4, cy - 1), new Point(cx, cy + 3) };
      pevent.Graphics.FillPolygon(Enabled ? SystemBrushes.ControlText : SystemBrushes.GrayText, arrow);
    }
  }
  #endregion
}
