/*
 * Stand-in for the phone framework's Microsoft.WindowsMobile.Status: a SystemState watches one
 * system property and raises Changed with its new value. The only property here is the display
 * rotation, which SystemSettings.ScreenOrientation changes.
 */
using System;
using System.Collections.Generic;

namespace Microsoft.WindowsMobile.Status
{
	public enum SystemProperty
	{
		DisplayRotation
	}

	public delegate void ChangeEventHandler(object sender, ChangeEventArgs args);

	public class ChangeEventArgs : EventArgs
	{
		public object NewValue { get; private set; }

		internal ChangeEventArgs(object newValue)
		{
			NewValue = newValue;
		}
	}

	public class SystemState
	{
		private static readonly List<SystemState> watchers = new List<SystemState>();
		private readonly SystemProperty property;

		public event ChangeEventHandler Changed;

		public SystemState(SystemProperty property)
		{
			this.property = property;
			watchers.Add(this);
		}

		internal static void Notify(SystemProperty property, object newValue)
		{
			foreach (SystemState watcher in watchers.ToArray())
			{
				if (watcher.property == property && watcher.Changed != null)
					watcher.Changed(watcher, new ChangeEventArgs(newValue));
			}
		}
	}
}
