namespace SView5
{
	using System.Windows.Forms;

	public partial class Main
	{
		private ToolStripButton toolStripButtonScreenshot = new ToolStripButton("Screenshot");

		public Main()
		{
			Text = "SView5";
			toolStripButtonScreenshot.Click += toolStripButtonScreenshot_Click;
			var help = new ToolStripDropDownButton("?");
			help.DropDownItems.Add("Check for new version", null, (s, e) => CheckVersionMode0111());
			help.DropDownItems.Add("Check for new beta version", null, (s, e) => CheckVersionMode1111());
			var toolStrip = new ToolStrip();
			toolStrip.Items.AddRange(new ToolStripItem[] { toolStripButtonScreenshot, help });
			Controls.Add(toolStrip);
			Shown += (s, e) => CheckVersionMode0100();
			HK.HotKeyPressed += HK_HotKeyPressed;
			HK.Register(1, Keys.Control | Keys.Shift | Keys.S);
		}
	}
}
