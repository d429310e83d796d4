/*
 * Holds the main form's update check and its screenshot capture. The update check runs on a
 * background thread that loads an XML file, reads a version element and shows message boxes as its
 * flags direct. The volatile flag is set before the thread starts and cleared in its finally
 * block, so each mode method can poll it and return once the check has ended. A hotkey press and
 * the toolbar button both save the primary screen as a PNG in My Pictures.
 */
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
		private volatile int checkVersion;

		/// <summary>
		/// Each int flag counts as on when nonzero; the last flag gates both the no-newer-version
		/// message and the failure message.
		/// </summary>
		private void CheckVersionInBackground(string url, int bBeta, int bShowNewVersionMessage, int bShowCurrentVersionInformations, int bShowNoNewVersionMessageSeparately)
		{
			// The flag is set before the thread starts, so a caller polling right away cannot see
			// 0 while the check is still pending.
			checkVersion = 1;
			// The environment variable, when set, replaces the URL passed in.
			url = Environment.GetEnvironmentVariable("SVIEW5_UPDATE_URL") ?? url;
			new Thread(() =>
			{
				Version current = GetType().Assembly.GetName().Version;
				string installed = bShowCurrentVersionInformations != 0 ? "\nInstalled version: " + current : "";
				try
				{
					var document = new System.Xml.XmlDocument();
					document.Load(url);
					var available = new Version(document.DocumentElement[bBeta != 0 ? "beta" : "version"].InnerText);
					if (available > current)
					{
						if (bShowNewVersionMessage != 0)
							MessageBox.Show("Version " + available + " is available." + installed, "New version");
					}
					else if (bShowNoNewVersionMessageSeparately != 0)
						MessageBox.Show("No newer version is available." + installed, "No new version");
				}
				catch (Exception ex)
				{
					if (bShowNoNewVersionMessageSeparately != 0)
						MessageBox.Show(ex.Message + installed, "Version check failed");
				}
				finally
				{
					// The flag clears after success or failure, which releases the waiting loop.
					checkVersion = 0;
				}
			}) { IsBackground = true }.Start();
		}

		private void CheckVersionMode0111()
		{
			CheckVersionInBackground("http://www.viewer-updates.example/data/sview5_version.xml", 0, 1, bShowCurrentVersionInformations : 1, bShowNoNewVersionMessageSeparately : 1);
			// The digits in the method name match the four flags passed; the loop checks the flag
			// every 50 ms until the thread ends.
			if (checkVersion != 0)
			{
				do
				{
					Thread.Sleep(50);
				}
				while (checkVersion != 0);
			}
		}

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
		private HotKeys HK = new HotKeys();

		private void HK_HotKeyPressed(int ID)
		{
			// The hotkey ID is ignored, so any registered hotkey takes a screenshot.
			toolStripButtonScreenshot_Click(this, new EventArgs());
		}

		private void toolStripButtonScreenshot_Click(object sender, EventArgs e)
		{
			var bounds = Screen.PrimaryScreen.Bounds;
			using (var bitmap = new System.Drawing.Bitmap(bounds.Width, bounds.Height))
			{
				using (var graphics = System.Drawing.Graphics.FromImage(bitmap))
					graphics.CopyFromScreen(bounds.Location, System.Drawing.Point.Empty, bounds.Size);
				// The file name is accurate to the second, so two captures in the same second
				// target the same file.
				string file = Path.Combine(Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.MyPictures)).FullName, DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss") + ".png");
				bitmap.Save(file, ImageFormat.Png);
				Text = file;
			}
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
