/*
 * Turns a bitmask of four buttons (values 1, 2, 4, 8) into per-button down, up and pressed events
 * by comparing each new mask with the mask from the previous call.
 */
using System;

namespace gButtons
{
	public class g15buttons
	{

		#region HOTKEY STUFFS
		#region DELEGATES
		public delegate void Button(int buttons);
		#endregion

		#region EVENTS
		public event Button Button1Down;
		public event Button Button2Down;
		public event Button Button4Down;
		public event Button Button8Down;

		public event Button Button1Up;
		public event Button Button2Up;
		public event Button Button4Up;
		public event Button Button8Up;

		public event Button Button1Pressed;
		public event Button Button2Pressed;
		public event Button Button4Pressed;
		public event Button Button8Pressed;
		#endregion


		#endregion

		private bool[] buttons = new bool[4];
		private int last = 0;

		/// <summary>
		/// changed holds the bits that differ from last, and released is true when a bit was
		/// cleared. For example, last=3 and button=1 give changed=2 and 1-2=-1&lt;3, so Button2Up
		/// and then Button2Pressed fire. Only single-bit changes raise events.
		/// </summary>
		public int actualizebuttons(int i, int button, IntPtr p)
		{
			int changed = button ^ last;
			bool released = (button - changed) < last;
			if (!released)
			{
				switch (changed)
				{
					case 1: if (Button1Down != null) Button1Down(changed); break;
					case 2: if (Button2Down != null) Button2Down(changed); break;
					case 4: if (Button4Down != null) Button4Down(changed); break;
					case 8: if (Button8Down != null) Button8Down(changed); break;
					case 3: break;
				}
			}
			else
			{
				switch (changed)
				{
					case 1: if (Button1Up != null) Button1Up(changed); if (Button1Pressed != null) Button1Pressed(changed); break;
					case 2: if (Button2Up != null) Button2Up(changed); if (Button2Pressed != null) Button2Pressed(changed); break;
					case 4: if (Button4Up != null) Button4Up(changed); if (Button4Pressed != null) Button4Pressed(changed); break;
					case 8: if (Button8Up != null) Button8Up(changed); if (Button8Pressed != null) Button8Pressed(changed); break;
					case 3: break;
				}
			}
			// Storing the mask makes the next call compare against this state, even when no event
			// fired.
			last = button;
			return 0;
		}
	}
}
