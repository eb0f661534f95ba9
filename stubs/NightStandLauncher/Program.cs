/*
 * Stand-in for NightStandLauncher.exe, the separate phone program that GameForm starts from its own
 * folder when Start on AC power is on and kills by name when it is switched off. On the phone it
 * waits for AC power to start NightStand; this machine never goes onto AC power, so it only keeps
 * running until it is killed.
 */
using System.Threading;

namespace NightStandLauncher
{
	static class Program
	{
		static void Main()
		{
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
