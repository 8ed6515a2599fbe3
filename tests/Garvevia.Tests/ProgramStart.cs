using System;
using Xunit;

namespace Garvevia.Tests
{
	/// <summary>
	/// The program's start as FrmMain's constructor makes it, once for the test run: started in the folder the program's
	/// data files are copied to (its paths .\places, .\stars ... are relative), with that folder as the user folder (the
	/// program's own is "My Apps\Garvevia" in the home folder), then Misc.CheckSetup and Config.Load.
	/// </summary>
	internal static class ProgramStart
	{
		static ProgramStart()
		{
			Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
			Properties.Settings.Default["ApplicationFolder"] = AppDomain.CurrentDomain.BaseDirectory;
			Misc.CheckSetup();
			Assert.True(Config.Load());
		}

		internal static void Done() { }
	}
}
