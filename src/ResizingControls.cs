using System.Windows.Forms;

namespace BraviTix.Tools
{
  /// <summary>
  /// Drag-to-resize helper: call GrabControl first, then wire ResizeControl to mouse move and
  /// ReleaseControl to mouse up.
  /// </summary>
  public class ResizingControls
  {
    // reference to the control for resizing
    private Control g_oControl;
    // determines if a control is being resized
    private bool g_bIsSizing;

    public ResizingControls(Control control)
    {
      // set member references
      g_oControl = control;
    }

    // marks the control as being resized
    public void GrabControl()
    {
      // start sizing
      g_bIsSizing = true;
    }

    // updates control width, height while on left mouse down event in form's mouse move event
    public void ResizeControl(object sender, MouseEventArgs e)
    {
      switch (e.Button)
      {
        case MouseButtons.Left:
          {
            // valid left mouse button click

            // resizing occurring
            if (g_bIsSizing)
            {
              // change to control's width/height to reflect mouse position
              g_oControl.Width = e.X;
              g_oControl.Height = e.Y;
            }
          }
          break;
      }
    }

    // cancels the resizing operation on mouse up
    public void ReleaseControl(object sender, MouseEventArgs e)
    {
      switch (e.Button)
      {
        case MouseButtons.Left:
          {
            // valid left mouse button click

            // resizing not occuring
            g_bIsSizing = false;
          }
          break;
      }
    }
  }
}
