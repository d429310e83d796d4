/*
 * Filters the application's message loop and raises HotKeyPressed with the registered ID when a
 * key-down plus the current modifiers matches a registration, consuming that message.
 */
namespace SView5
{
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;

	public class HotKeys : IMessageFilter
	{
		public event Action<int> HotKeyPressed;
		private Dictionary<Keys, int> registered = new Dictionary<Keys, int>();

		public HotKeys()
		{
			Application.AddMessageFilter(this);
		}

		public void Register(int ID, Keys keys)
		{
			registered[keys] = ID;
		}

		public bool PreFilterMessage(ref Message m)
		{
			int ID;
			// 0x100 is WM_KEYDOWN; the modifier state is read at filter time, not from the
			// message.
			if (m.Msg != 0x100 || !registered.TryGetValue((Keys)(int)m.WParam | Control.ModifierKeys, out ID))
				return false;
			HotKeyPressed?.Invoke(ID);
			return true;
		}
	}
}
