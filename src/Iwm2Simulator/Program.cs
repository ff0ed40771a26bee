using VeldaNix.LibCs;
using System;
using System.Windows.Forms;

namespace Iwm2Simulator
{
	/// <summary>
	/// Class with program entry point.
	/// </summary>
	internal sealed class Program
	{
		/// <summary>
		/// Program entry point.
		/// </summary>
		/// <param name="args">Command Line Arguments</param>
		[STAThread]
		private static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			// This must run before any window is created, so it comes before the MainForm
			// constructor.
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new MainForm());
		}
	}
}
