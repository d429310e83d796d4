namespace SView5
{
	using System;
	using System.Drawing.Imaging;
	using System.IO;
	using System.Security.Principal;

	using System.Windows.Forms;
	using System.Threading;

	public partial class Main : System.Windows.Forms.Form
	{
		#region version check
		// ############################################################################################################################
		// CheckVersion
		// ############################################################################################################################
		private void CheckVersionMode0111()
		{
			CheckVersionInBackground("http://www.viewer-updates.example/data/sview5_version.xml", 0, 1, bShowCurrentVersionInformations : 1, bShowNoNewVersionMessageSeparately : 1);
			// Blocks the calling thread until checkVersion reads 0 again, polling every 50 ms; if
			// it never returns to 0, this method never returns.
			if (checkVersion != 0)
			{
				do
				{
					Thread.Sleep(50);
				}
				while (checkVersion != 0);
			}
		}

		/// <summary>
		/// Same wait as CheckVersionMode0111; only the two display flags are 0 here.
		/// </summary>
		private void CheckVersionMode0100()
		{
			CheckVersionInBackground("http://www.viewer-updates.example/data/sview5_version.xml", 0, 1, bShowCurrentVersionInformations : 0, bShowNoNewVersionMessageSeparately : 0);
			if (checkVersion != 0)
			{
				do
				{
					Thread.Sleep(50);
				}
				while (checkVersion != 0);
			}
		}

		/// <summary>
		/// The digits in each method name follow the four numeric arguments passed, in order; this
		/// one differs from CheckVersionMode0111 only in the second argument.
		/// </summary>
		private void CheckVersionMode1111()
		{
			CheckVersionInBackground("http://www.viewer-updates.example/data/sview5_version.xml", 1, 1, bShowCurrentVersionInformations : 1, bShowNoNewVersionMessageSeparately : 1);
			if (checkVersion != 0)
			{
				do
				{
					Thread.Sleep(50);
				}
				while (checkVersion != 0);
			}
		}
		#endregion

		#region hotkeys
		// ############################################################################################################################
		// Hotkeys
		// ############################################################################################################################
		private void HK_HotKeyPressed(int ID)
		{
			// ID is ignored, so every registered hotkey takes a screenshot; the handler gets this
			// form as sender and fresh empty event args.
			System.EventArgs x = new System.EventArgs();

			toolStripButtonScreenshot_Click(this, x);
		}
		#endregion
		
		#region menues
		// ############################################################################################################################
		// File
		// ############################################################################################################################
		private void GetGSDirectory()
		{
		}
		#endregion
	}
}
