/*
 * Enables visual styles, sets text rendering before any window exists, then runs WinClickPro until
 * it closes.
 */
using System;
using System.Windows.Forms;

namespace BraviTix.Tools
{
internal static class Program
{
	[STAThread]
	private static void Main()
	{
		Application.EnableVisualStyles();
		Application.SetCompatibleTextRenderingDefault(false);
		Application.Run(new WinClickPro());
	}
}
}
