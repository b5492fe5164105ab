using System;
using System.Windows.Forms;
using BraviTix.Tools;

namespace BraviTix
{
  static class Program
  {
    /// <summary>
    /// The main entry point for the application.
    /// </summary>
    [STAThread]
    static void Main()
    {
      Application.EnableVisualStyles();
      // Must run before any window is created; false selects GDI text.
      Application.SetCompatibleTextRenderingDefault(false);
      Application.Run(new WinClickPro());
    }
  }
}
