/*
 * Hides the cursor and runs GameForm; when any command-line argument is given, it first forces the
 * device power state on.
 */
using System;
using CALMENO;
using System.Windows.Forms;

namespace NightStand {
	static class Program {
		[MTAThread]
		static void Main(string[] args) {
			SystemCalls.SetCursor(IntPtr.Zero);
			if (args.Length == 0)
				Application.Run(new GameForm());
			else {
				SystemCalls.SetSystemPowerState(null, SystemCalls.PowerState.POWER_STATE_ON,
									   SystemCalls.DevicePowerFlags.POWER_FORCE);
				Application.Run(new GameForm());
			}
		}
	}
}
