/*
 * Extension methods for DataGridView. SetRedraw(false) sends WM_SETREDRAW through user32 so the
 * grid stops repainting, and SetRedraw(true) turns it back on and repaints, so the two calls
 * belong around bulk updates. SetDoubleBuffering sets DoubleBuffered through reflection, and
 * BeginInit/EndInit pass through to ISupportInitialize.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Reflection;
using System.ComponentModel;


namespace AccOpt8Main.ControlHelper
{
  public static class DGVEnhancer
  {
    private const int WM_SETREDRAW = 0x000B;

    [DllImport("user32.dll", EntryPoint = "SendMessage")]
    private static extern int SendMessage(IntPtr hWnd, int wMsg, bool wParam, int lParam);

    public static void SetRedraw(this DataGridView dgv, bool value)
    {
      if (value)
      {
        SendMessage(dgv.Handle, WM_SETREDRAW, true, 0);
        // Turning redraw back on does not repaint what changed while drawing was off, so Refresh
        // forces that repaint.
        dgv.Refresh();
      }
      else
      {
        SendMessage(dgv.Handle, WM_SETREDRAW, false, 0);
      }
    }

    public static void SetDoubleBuffering(this DataGridView dgv, bool value)
    {
      // In a Terminal Server session nothing is set and the grid keeps its current setting.
      if (!SystemInformation.TerminalServerSession)
      {
        System.Type dgvType = dgv.GetType();
        // DoubleBuffered is not public on the control, so reflection looks it up with Instance |
        // NonPublic.
        System.Reflection.PropertyInfo pi = dgvType.GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
        pi.SetValue(dgv, value, null);
      }
    }

    public static void BeginInit(this DataGridView dgv)
    {
      ((ISupportInitialize)dgv).BeginInit();
    }

    public static void EndInit(this DataGridView dgv)
    {
      ((ISupportInitialize)dgv).EndInit();
    }
  }

  
}
