/*
 * Opens the archiver window for the first command-line argument; with no argument it returns
 * without showing anything.
 */
using System;
using System.Windows.Forms;

namespace NXFreeZIPArchiver
{
	static class Program
	{
		[STAThread]
		static void Main(string[] args)
		{
			if( args.Length < 1 ) {
				Application.Exit();
				return;
			}
			
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new fMain(args[0]));
		}
	}
}
