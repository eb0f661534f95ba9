/*
 * Wraps native Windows CE calls from coredll and aygshell for a Windows Forms app: synthetic key
 * presses, window show and hide, switching a form to full screen by hiding the taskbar and SIP
 * button, a timed on/off of a notification LED device run on a worker thread, and scheduling,
 * finding and clearing application launches in the user-notification store. Every member is
 * static, and the only mutable shared state is vibrateTime and vThread, used by the vibration
 * methods. Notification lookups enumerate all notification handles, read each notification with a
 * size query followed by a fill call, and compare application paths case-insensitively. Event,
 * wait and local-memory helpers round out the class.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Threading;
namespace NightStand
{
    /// <summary>
    /// Holds no instance state; every public member is static, so callers use it as
    /// SystemCalls.Member.
    /// </summary>
    public class SystemCalls
    {
        /// <summary>
        /// Byte key codes meant for SendKey, which passes them unchanged as the bVk argument of
        /// keybd_event.
        /// </summary>
        public const byte VK_NONAME = 0xFC;
        public const byte VK_ESC = 0x1B;
        public const byte VK_F4 = 0x73;
        public const byte VK_APP6 = 0xC6;
        public const byte VK_F22 = 0x85;
        public const byte VK_F16 = 0x7F;
        public const byte VK_OFF = 0xDF;
        #region Properties
        /// <summary>
        /// nCmdShow values for ShowWindow, used by Show, Hide, Minimize and the full-screen
        /// methods.
        /// </summary>
        private const int SW_HIDE = 0;
        private const int SW_SHOW = 5;
        private const int SW_MINIMIZED = 6;
        private const int SW_MAXIMIZED = 3;
        /// <summary>
        /// Makes GetWindow return the first child window; SetSipButton relies on this to reach the
        /// button inside the SIP window.
        /// </summary>
        private const uint GW_CHILD = 5;
        /// <summary>
        /// Setting ID given to NLedSetDevice together with an NLED_SETTINGS_INFO, whose field
        /// layout must match the native structure.
        /// </summary>
        private const int NLED_SETTINGS_INFO_ID = 2;
        /// <summary>
        /// Each show/hide pair uses separate bits, so three hide flags OR to 0x002A and three show
        /// flags OR to 0x0015, as the full-screen methods pass them.
        /// </summary>
        protected const uint SHFS_SHOWTASKBAR = 0x0001;
        protected const uint SHFS_HIDETASKBAR = 0x0002;
        protected const uint SHFS_SHOWSIPBUTTON = 0x0004;
        protected const uint SHFS_HIDESIPBUTTON = 0x0008;
        protected const uint SHFS_SHOWSTARTICON = 0x0010;
        protected const uint SHFS_HIDESTARTICON = 0x0020;
        /// <summary>
        /// Passed as the int hWndInsertAfter of SetWindowPos; with SWP_NOMOVE | SWP_NOSIZE (0x0003)
        /// the zero position and size arguments are ignored.
        /// </summary>
        protected const int HWND_TOPMOST = -1;
        protected const uint SWP_NOMOVE = 0x0002;
        protected const uint SWP_NOSIZE = 0x0001;
        protected const uint SWP_NOACTIVATE = 0x0010;
        protected const uint SWP_SHOWWINDOW = 0x0040;
        protected const uint HWND_BROADCAST = 0xffff;
        protected const uint WM_LBUTTONDOWN = 0x0201;
        #endregion Properties
        #region Imports
        /// <summary>
        /// Declared private; callers reach it only through SendKey.
        /// </summary>
        [DllImport("coredll", SetLastError = true)]
        private static extern void keybd_event(
            byte bVk, byte bScan, int dwFlags, int dwExtraInfo);

        /// <summary>
        /// Public so callers can reset the system idle timer directly; it takes no arguments and
        /// returns nothing.
        /// </summary>
        [DllImport("coredll.dll", SetLastError = true)]
        public static extern void SystemIdleTimerReset();

        [DllImport("coredll.dll")]
        private static extern int ShowWindow(IntPtr hWnd, int nCmdShow);

        [DllImport("coredll.dll")]
        public static extern IntPtr SetCursor(IntPtr hCursor);

        /// <summary>
        /// Creates the shortcut file named by szShortcut pointing at szTarget; the bool reports
        /// success.
        /// </summary>
        [DllImport("coredll")]
        public static extern bool SHCreateShortcut(string szShortcut, string szTarget);

        /// <summary>
        /// The return value is marshalled as a single byte; callers in this class ignore it.
        /// </summary>
        [DllImport("coredll.dll")]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool EnableWindow(IntPtr hwnd, bool enabled);

        /// <summary>
        /// The struct goes by ref, so the native side reads the fields set by SetVibrate.
        /// </summary>
        [DllImport("Coredll")]
        private static extern bool NLedSetDevice(int deviceId, ref NLED_SETTINGS_INFO info);
        #endregion Imports
        #region variables
        /// <summary>
        /// Written by VibrateAsync before the worker starts and read by doVibrate when it sleeps,
        /// so it always holds the latest requested duration.
        /// </summary>
        private static int vibrateTime = 0;
        /// <summary>
        /// Most recent vibration worker, kept so the next VibrateAsync can stop it before starting
        /// another.
        /// </summary>
        private static Thread vThread;
        #endregion variables
        #region Methods
        /// <summary>
        /// Sends a key-down (flags 0) followed at once by a key-up (flags 2) with scan code 0,
        /// making one complete press of the given key.
        /// </summary>
        public static void SendKey(byte key)
        {
            keybd_event(key, 0, 0, 0);
            keybd_event(key, 0, 2, 0);
        }
        public static void Show(IntPtr hWnd)
        {
            ShowWindow(hWnd, SW_SHOW);
        }

        public static void Hide(IntPtr hWnd)
        {
            ShowWindow(hWnd, SW_HIDE);
        }

        public static void Minimize(IntPtr hWnd)
        {
            ShowWindow(hWnd, SW_MINIMIZED);
        }

        /// <summary>
        /// hWndInsertAfter is an int rather than an IntPtr so HWND_TOPMOST (-1) can be passed as
        /// is.
        /// </summary>
        [DllImport("coredll.dll")]
        protected static extern bool SetWindowPos(IntPtr hWnd, int hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);

        /// <summary>
        /// A null argument matches any value; the full-screen methods pass a null class with the
        /// form caption, or a class with a null title.
        /// </summary>
        [DllImport("coredll.dll")]
        protected static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("coredll.dll")]
        protected static extern IntPtr GetForegroundWindow();

        [DllImport("coredll.dll")]
        protected static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// Changes which shell elements (taskbar, SIP button, start icon) are visible while the
        /// given window is active, per the SHFS bits in dwState.
        /// </summary>
        [DllImport("aygshell.dll")]
        protected static extern bool SHFullScreen(IntPtr hwndRequester, uint dwState);

        [DllImport("coredll.dll")]
        protected static extern int SendMessage(IntPtr hWnd, uint wMsg, int wParam, int lParam);

        [DllImport("coredll.dll")]
        protected static extern IntPtr GetWindow(IntPtr hWnd, uint uCmd);

        #region Vibration
        /// <summary>
        /// Stores the duration first; if an earlier worker exists, waits up to 10 ms for it to end,
        /// aborts it, and the finally clears the field even if Join or Abort throws. A new worker
        /// then runs doVibrate. Example: VibrateAsync(500) during a 1000 ms run aborts the old
        /// worker in its sleep, and the new one switches the device on again and off after 500 ms.
        /// </summary>
        public static void VibrateAsync(int milliseconds)
        {
            vibrateTime = milliseconds;
            if (vThread != null)
            {
                try
                {
                    vThread.Join(10);
                    vThread.Abort();
                }
                finally
                {
                    vThread = null;
                }
            }
            vThread = new Thread(doVibrate);
            vThread.Start();
        }

        /// <summary>
        /// Runs on the worker thread: on, block for vibrateTime milliseconds, then off.
        /// </summary>
        private static void doVibrate()
        {
            SetVibrate(true);
            Thread.Sleep(vibrateTime);
            SetVibrate(false);
        }

        /// <summary>
        /// Builds a fresh zeroed struct, so only device number 1 and the on/off state are set, with
        /// 1 for on and 0 for off; the cycle and timing fields stay 0.
        /// </summary>
        private static void SetVibrate(bool state)
        {
            NLED_SETTINGS_INFO info = new NLED_SETTINGS_INFO();

            info.LedNum = 1;
            info.OffOnBlink = (state) ? 1 : 0;

            NLedSetDevice(NLED_SETTINGS_INFO_ID, ref info);
        }

        /// <summary>
        /// Switches the device off without touching vThread, so a running worker still makes its
        /// own off call when its sleep ends.
        /// </summary>
        public static void StopVibrate()
        {
            SetVibrate(false);
        }
        #endregion Vibration

        /// <summary>
        /// Finds the window whose class and title are both MS_SIPBUTTON, takes its first child and
        /// shows or hides it with nCmdShow 1 or 0. If either lookup returns zero, nothing changes.
        /// </summary>
        private static void SetSipButton(bool show)
        {
            // SIP window
            IntPtr sipWnd = FindWindow("MS_SIPBUTTON", "MS_SIPBUTTON");
            if (sipWnd != IntPtr.Zero)
            {
                // Try to find the SIP button's window thanks to FindWindow and SIP window handle 
                IntPtr sipButtonWnd = GetWindow(sipWnd, GW_CHILD);
                if (sipButtonWnd != IntPtr.Zero)
                {
                    ShowWindow(sipButtonWnd, ((show) ? 1 : 0));
                }
            }
        }

        /// <summary>
        /// Maximizes the form before the handle lookup, so it stays maximized even when no window
        /// with the form caption is found and the rest is skipped. When found, it hides the SIP
        /// button, hides and disables the taskbar, hides shell elements with SHFullScreen, makes
        /// the window topmost and brings it to the foreground.
        /// </summary>
        public static void FullscreenOn(Form parent)
        {
            parent.WindowState = FormWindowState.Maximized;
            IntPtr hWnd = FindWindow(null, parent.Text);
            if (hWnd != IntPtr.Zero)
            {
                SetSipButton(false);

                IntPtr hTWnd = FindWindow("HHTaskBar", null);
                if (hTWnd != IntPtr.Zero)
                {
                    ShowWindow(hTWnd, SW_HIDE);
                    EnableWindow(hTWnd, false);
                }

                SHFullScreen(hWnd, SHFS_HIDETASKBAR | SHFS_HIDESIPBUTTON | SHFS_HIDESTARTICON);
                SetWindowPos(hWnd, HWND_TOPMOST, 0, 0, 0, 0, SWP_NOMOVE | SWP_NOSIZE);
                SetForegroundWindow(hWnd);
            }
        }

        /// <summary>
        /// Reverses FullscreenOn for the window found by caption, but returns the form to Normal
        /// even when that lookup fails.
        /// </summary>
        public static void FullscreenOff(Form parent)
        {
            IntPtr hWnd = FindWindow(null, parent.Text);
            if (hWnd != IntPtr.Zero)
            {
                SetSipButton(true);

                IntPtr hTWnd = FindWindow("HHTaskBar", null);
                if (hTWnd != IntPtr.Zero)
                {
                    ShowWindow(hTWnd, SW_SHOW);
                    EnableWindow(hTWnd, true);
                }
                SHFullScreen(hWnd, SHFS_SHOWTASKBAR | SHFS_SHOWSIPBUTTON | SHFS_SHOWSTARTICON);
            }
            parent.WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// Uses form.Handle instead of a caption lookup. When the HHTaskBar window is not found the
        /// whole method does nothing, including the WindowState change; it never changes the SIP
        /// button child window or z-order.
        /// </summary>
        public static void SetFullScreen(bool isSet, Form form)
        {
            IntPtr hTWnd = FindWindow("HHTaskBar", null);
            if (hTWnd != IntPtr.Zero)
            {
                if (isSet)
                {
                    form.WindowState = FormWindowState.Maximized;
                    SHFullScreen(form.Handle, SHFS_HIDETASKBAR | SHFS_HIDESIPBUTTON | SHFS_HIDESTARTICON);
                    ShowWindow(hTWnd, SW_HIDE);
                    EnableWindow(hTWnd, false);
                }
                else
                {
                    SHFullScreen(form.Handle, SHFS_SHOWTASKBAR | SHFS_SHOWSIPBUTTON | SHFS_SHOWSTARTICON);
                    ShowWindow(hTWnd, SW_SHOW);
                    EnableWindow(hTWnd, true);
                    form.WindowState = FormWindowState.Normal;
                }
            }
        }
        #endregion Methods
        #region Misc Native Functions

        /// <summary>
        /// Registers the passed application at the event passed in.
        /// </summary>
        /// <param name="Application">String of path to app you wish to register</param>
        /// <param name="Event">Event to register at - From Win CE DB of events</param>
        public static void RegisterApp(string Application, WhichEvent Event)
        {
            // The int cast selects the int overload of CeRunAppAtEvent rather than the private
            // WhichEvent one.
            CeRunAppAtEvent(Application, (int)Event);
        }
        /// <summary>
        /// Removes the passed in application from any registered events
        /// </summary>
        /// <param name="Application">Name / Full path to app you wish to unregister from events.</param>
        public static void UnRegisterApp(string Application)
        {
            // 0 is the value of WhichEvent.NOTIFICATION_EVENT_NONE.
            CeRunAppAtEvent(Application, 0);
        }

        /// <summary>
        /// Converts the DateTime to a UTC file time, then to a local file time, then to SystemTime
        /// fields, the same steps as SystemTime.FromDateTime, so the native call receives local
        /// clock fields. Return codes are ignored.
        /// </summary>
        public static void RunAppAtTime(string applicationEvent, DateTime startTime)
        {
            long fileTime = startTime.ToFileTime();
            long localFileTime = 0;
            SystemTime systemTime = new SystemTime();

            FileTimeToLocalFileTime(ref fileTime, ref localFileTime);
            FileTimeToSystemTime(ref localFileTime, ref systemTime);

            CeRunAppAtTime(applicationEvent, ref systemTime);
        }

        /// <summary>
        /// Clears one matching notification per pass and searches again, since the handle list
        /// changes after each clear; ends when FindApplicationNotification returns IntPtr.Zero.
        /// </summary>
        public static void UnscheduleApplicationLaunch(string applicationOrToken)
        {
            IntPtr hNotif = FindApplicationNotification(applicationOrToken);
            while (hNotif != IntPtr.Zero)
            {
                CeClearUserNotification(hNotif);
                hNotif = FindApplicationNotification(applicationOrToken);
            }
        }


        /// <summary>
        /// Builds a time-based trigger and registers it as a new notification by passing
        /// IntPtr.Zero for the handle and for the type struct through the NoType alias.
        /// </summary>
        public static void ScheduleApplication(string application, 
            string arguments, DateTime start)
        {
            UserNotificationTrigger trigger = new UserNotificationTrigger();
            // The native side reads dwSize from the struct, so it is set from the marshalled size
            // of UserNotificationTrigger.
            trigger.dwSize = Marshal.SizeOf(typeof(UserNotificationTrigger));
            trigger.dwType = NotificationType.CNT_TIME;

            // The BSTR pointers point at the UTF-16 characters, which is what the trigger fields
            // expect; both are freed right after the native call returns.
            IntPtr apcStr = Marshal.StringToBSTR(application);
            IntPtr argStr = Marshal.StringToBSTR(arguments);
            trigger.lpszApplication = apcStr;
            trigger.lpszArguments = argStr;
            // Copies clock fields as they are, with no time-zone conversion, unlike RunAppAtTime.
            trigger.stStartTime = SystemTime.FromDateTimeFields(start);
            CeSetUserNotificationExNoType(IntPtr.Zero, ref trigger, IntPtr.Zero);
            Marshal.FreeBSTR(apcStr);
            Marshal.FreeBSTR(argStr);
        }

        /// <summary>
        /// Returns the start time of the first notification whose application path equals the
        /// argument, ignoring case, or midnight of the current date when none matches.
        /// </summary>
        public static DateTime GetAlarmTime(string application)
        {
            IntPtr[] handles = new IntPtr[100];
            int size = 0;

            // Tries a 100-slot array first; size reports how many handles exist, and when it is
            // larger the array is reallocated to exactly that size and the call repeated.
            CeGetUserNotificationHandles(handles, handles.Length, out size);

            if (size > handles.Length)
            {
                handles = new IntPtr[size];
                CeGetUserNotificationHandles(handles, handles.Length, out size);
            }

            for (int index = 0; index < size; index++)
            {
                IntPtr buffer = IntPtr.Zero;
                IntPtr cur = handles[index];
                int bufferSize = 0;

                // The first call, with a zero-size buffer, only reports the bytes needed; the
                // second fills the buffer allocated to that size.
                CeGetUserNotification(cur, 0, out bufferSize, buffer);

                buffer = Marshal.AllocHGlobal(bufferSize);

                CeGetUserNotification(cur, bufferSize, out bufferSize, buffer);

                UserNotificationInfoHeader header = new UserNotificationInfoHeader();
                UserNotificationTrigger trigger = new UserNotificationTrigger();

                header = (UserNotificationInfoHeader)Marshal.PtrToStructure(buffer,
                    typeof(UserNotificationInfoHeader));

                // header.pcent points to the trigger; the application string is read through that
                // trigger before the buffer is freed.
                trigger = (UserNotificationTrigger)Marshal.PtrToStructure(header.pcent,
                    typeof(UserNotificationTrigger));

                string app = Marshal.PtrToStringUni(trigger.lpszApplication);

                Marshal.FreeHGlobal(buffer);

                if (app != null)
                {
                    if (app.ToLower() == application.ToLower())
                    {
                        // The DateTime constructor throws ArgumentOutOfRangeException if the
                        // stored fields are outside valid ranges, such as month 0.
                        return SystemTime.ToDateTime(trigger.stStartTime);
                    }
                }
            }
            // Parsing a time-only string gives today's date at 00:00.
            return DateTime.Parse("12:00 AM");
        }

        /// <summary>
        /// Same enumeration as GetAlarmTime, returning the handle of the first case-insensitive
        /// match or IntPtr.Zero.
        /// </summary>
        private static IntPtr FindApplicationNotification(string application)
        {
            IntPtr[] handles = new IntPtr[100];
            int size = 0;

            CeGetUserNotificationHandles(handles, handles.Length, out size);

            if (size > handles.Length)
            {
                handles = new IntPtr[size];
                CeGetUserNotificationHandles(handles, handles.Length, out size);
            }

            for (int index = 0; index < size; index++)
            {
                IntPtr buffer = IntPtr.Zero;
                IntPtr cur = handles[index];
                int bufferSize = 0;

                CeGetUserNotification(cur, 0, out bufferSize, buffer);

                buffer = Marshal.AllocHGlobal(bufferSize);

                CeGetUserNotification(cur, bufferSize, out bufferSize, buffer);

                UserNotificationInfoHeader header = new UserNotificationInfoHeader();
                UserNotificationTrigger trigger = new UserNotificationTrigger();

                // If parsing throws, trigger keeps its default zero lpszApplication, so
                // PtrToStringUni returns null and the entry is skipped.
                try
                {

                    header = (UserNotificationInfoHeader)Marshal.PtrToStructure(buffer,
                        typeof(UserNotificationInfoHeader));

                    trigger = (UserNotificationTrigger)Marshal.PtrToStructure(header.pcent,
                        typeof(UserNotificationTrigger));
                }
                catch { }

                string app = Marshal.PtrToStringUni(trigger.lpszApplication);

                Marshal.FreeHGlobal(buffer);

                if (app != null)
                {
                    if (app.ToLower() == application.ToLower())
                    {
                        return cur;
                    }
                }
            }
            return IntPtr.Zero;
        }

        #region Pinvoke Structures and Enums
        /// <summary>
        /// Seven int fields in native order; SetVibrate sets only the first two.
        /// </summary>
        private struct NLED_SETTINGS_INFO
        {
            public int LedNum;
            public int OffOnBlink;
            public int TotalCycleTime;
            public int OnTime;
            public int OffTime;
            public int MetaCycleOn;
            public int MetaCycleOff;
        }

        /// <summary>
        /// Eight ushort fields in SYSTEMTIME order; passed by ref to native calls and embedded
        /// twice in UserNotificationTrigger.
        /// </summary>
        public struct SystemTime
        {
            public ushort wYear;
            public ushort wMonth;
            public ushort wDayOfWeek;
            public ushort wDay;
            public ushort wHour;
            public ushort wMinute;
            public ushort wSecond;
            public ushort wMilliseconds;

            /// <summary>
            /// Nested copies of the file-time externs so FromDateTime can call them from inside the
            /// struct.
            /// </summary>
            [DllImport("CoreDLL.dll")]
            private static extern int FileTimeToSystemTime(ref long lpFileTime, ref SystemTime lpSystemTime);

            [DllImport("CoreDLL.dll")]
            private static extern int FileTimeToLocalFileTime(ref long lpFileTime, ref long lpLocalFileTime);

            /// <summary>
            /// Local-to-UTC-to-local round trip yields the local clock fields; return codes are
            /// ignored, so a failed conversion leaves all fields zero.
            /// </summary>
            public static SystemTime FromDateTime(DateTime dateTime)
            {
                long fileTime = dateTime.ToFileTime();
                long localFileTime = 0;
                FileTimeToLocalFileTime(ref fileTime, ref localFileTime);
                SystemTime systemTime = new SystemTime();
                FileTimeToSystemTime(ref localFileTime, ref systemTime);
                return systemTime;
            }

            /// <summary>
            /// wDayOfWeek is not used, and the result has DateTimeKind.Unspecified.
            /// </summary>
            public static DateTime ToDateTime(SystemTime time)
            {
                return new DateTime(time.wYear, time.wMonth, time.wDay,
                    time.wHour, time.wMinute, time.wSecond, time.wMilliseconds);
            }

            /// <summary>
            /// Direct field copy; DayOfWeek casts to 0 for Sunday through 6 for Saturday, so a
            /// Friday gives wDayOfWeek 5.
            /// </summary>
            public static SystemTime FromDateTimeFields(DateTime dateTime)
            {
                SystemTime systemTime = new SystemTime();
                systemTime.wYear = (ushort)dateTime.Year;
                systemTime.wMonth = (ushort)dateTime.Month;
                systemTime.wDayOfWeek = (ushort)dateTime.DayOfWeek;
                systemTime.wDay = (ushort)dateTime.Day;
                systemTime.wHour = (ushort)dateTime.Hour;
                systemTime.wMinute = (ushort)dateTime.Minute;
                systemTime.wSecond = (ushort)dateTime.Second;
                systemTime.wMilliseconds = (ushort)dateTime.Millisecond;
                return systemTime;
            }
        }

        [DllImport("CoreDLL", EntryPoint = "CeRunAppAtTime")]
        public static extern int CeRunAppAtTime(string application, ref SystemTime startTime);

        [DllImport("CoreDLL", EntryPoint = "CeRunAppAtEvent")]
        public static extern int CeRunAppAtEvent(string application, int EventID);

        #region SystemTime externs

        [DllImport("CoreDLL", EntryPoint = "FileTimeToSystemTime")]
        public static extern int FileTimeToSystemTime(ref long lpFileTime, ref SystemTime lpSystemTime);

        [DllImport("CoreDLL", EntryPoint = "FileTimeToLocalFileTime")]
        public static extern int FileTimeToLocalFileTime(ref long lpFileTime, ref long lpLocalFileTime);

        #endregion SystemTime externs

        [DllImport("CoreDLL")]
        private static extern bool CeClearUserNotification(IntPtr hNotification);

        /// <summary>
        /// Full form taking a type struct; the NoType alias below binds the same entry point but
        /// takes an IntPtr so zero can be passed.
        /// </summary>
        [DllImport("CoreDLL")]
        private static extern IntPtr CeSetUserNotificationEx(IntPtr hNotification, 
            ref UserNotificationTrigger pcnt, ref UserNotificationType pceun);

        [DllImport("CoreDLL", EntryPoint = "CeSetUserNotificationEx")]
        private static extern IntPtr CeSetUserNotificationExNoType(IntPtr hNotification,
            ref UserNotificationTrigger pcnt, IntPtr pceun);

        /// <summary>
        /// pcHandlesNeeded reports the total number of handles, which callers compare with the
        /// array length to decide whether to retry.
        /// </summary>
        [DllImport("CoreDLL")]
        private static extern bool CeGetUserNotificationHandles(IntPtr[] rghNotifications,
            int cHandles, out int pcHandlesNeeded);

        [DllImport("CoreDLL")]
        private static extern bool CeGetUserNotification(IntPtr hNotification, int
            cBufferSize, out int pcBytesNeeded, IntPtr buffer);

        /// <summary>
        /// Start of each buffer filled by CeGetUserNotification; callers read only pcent, the
        /// pointer to the trigger.
        /// </summary>
        private struct UserNotificationInfoHeader
        {
            public IntPtr hNotification;
            public int dwStatus;
            public IntPtr pcent;
            public IntPtr pceun;
        }

        private struct UserNotificationType
        {
            public NotificationFlags ActionFlags;
            public IntPtr pwszDialogTitle;
            public IntPtr pwszDialogText;
            public IntPtr pwszSound;
            public int nMaxSound;
            public int dwReserved;
        }

        /// <summary>
        /// Field order matches the native trigger; dwSize must hold its marshalled size, and
        /// ScheduleApplication sets only the start time of the two times.
        /// </summary>
        private struct UserNotificationTrigger
        {
            public int dwSize;
            public NotificationType dwType;
            public int dwEvent;
            public IntPtr lpszApplication;
            public IntPtr lpszArguments;
            public SystemTime stStartTime;
            public SystemTime stEndTime;
        }

        /// <summary>
        /// Bit values, so actions can be combined with OR.
        /// </summary>
        private enum NotificationFlags : int
        {
            PUN_LED = 0x00000001,
            PUN_VIBRATE = 0x00000002,
            PUN_DIALOG = 0x00000004,
            PUN_SOUND = 0x00000008,
            PUN_REPEAT = 0x00000010,
            PUN_PRIVATE = 0x00000020,
        }

        [Flags]
        public enum DevicePowerFlags : int
        {
            None = 0,
            POWER_NAME              =   0x00000001,
            POWER_FORCE             =    0x00001000,
            POWER_DUMPDW            =   0x00002000,
        }

        /// <summary>
        /// Each state is a separate bit, passed to SetSystemPowerState.
        /// </summary>
        public enum PowerState : int
        {
            POWER_STATE_ON = 0x00010000,
            POWER_STATE_OFF = 0x00020000,	//  Off, but power still applied to device
            POWER_STATE_CRITICAL = 0x00040000,	//  Forced off due to critical battery 
            POWER_STATE_BOOT = 0x00080000,	//  Boot state - power on, but kernel not started
            POWER_STATE_IDLE = 0x00100000,	//   Cpu idle, but awake for external events
            POWER_STATE_SUSPEND = 0x00200000,	//  Full power off, but system in low power "sleeping" state (RAM refresh)
            POWER_STATE_UNATTENDED = 0x00400000,	//  Unattended On state
            POWER_STATE_RESET = 0x00800000,	//  resetting system
            POWER_STATE_USERIDLE = 0x01000000,
            POWER_STATE_PASSWORD = 0x10000000,
        }

        /// <summary>
        /// ScheduleApplication uses CNT_TIME, so its trigger fires at stStartTime.
        /// </summary>
        private enum NotificationType : int
        {
            CNT_EVENT = 1,
            CNT_TIME = 2,
            CNT_PERIOD = 3
        }

        /// <summary>
        /// Values are listed out of numeric order; RegisterApp passes the numeric value.
        /// </summary>
        public enum WhichEvent : int
        {
            NOTIFICATION_EVENT_DEVICE_CHANGE = 7,
            NOTIFICATION_EVENT_IR_DISCOVERED = 8,
            NOTIFICATION_EVENT_MACHINE_NAME_CHANGE = 13,
            NOTIFICATION_EVENT_NET_CONNECT = 5,
            NOTIFICATION_EVENT_NET_DISCONNECT = 6,
            NOTIFICATION_EVENT_NONE = 0,
            NOTIFICATION_EVENT_OFF_AC_POWER = 4,
            NOTIFICATION_EVENT_ON_AC_POWER = 3,
            NOTIFICATION_EVENT_RESTORE_END = 10,
            NOTIFICATION_EVENT_RS232_DETECTED = 9,
            NOTIFICATION_EVENT_SYNC_END = 2,
            NOTIFICATION_EVENT_TIME_CHANGE = 1,
            NOTIFICATION_EVENT_TZ_CHANGE = 12,
            NOTIFICATION_EVENT_WAKEUP = 11,
        }

        [DllImport("CoreDLL", EntryPoint = "SetSystemPowerState")]
        public static extern int SetSystemPowerState(string stateName, PowerState powerState,
            DevicePowerFlags flags);

        /// <summary>
        /// Binds the same entry point as the public int overload; the enum marshals as its int
        /// underlying type.
        /// </summary>
        [DllImport("CoreDLL.dll", EntryPoint = "CeRunAppAtEvent")]
        private static extern int CeRunAppAtEvent(string application, WhichEvent eventId);

        #endregion Pinvoke Structures and Enums

        #region Events and locks

        /// <summary>
        /// The int parameters carry the native BOOL arguments; the name may be null for an unnamed
        /// event.
        /// </summary>
        [DllImport("CoreDLL.dll")]
        public static extern IntPtr CreateEvent(int alwaysZero, int manualReset, int initialState, string eventName);

        [DllImport("CoreDLL.dll", EntryPoint = "OpenEvent")]
        private static extern IntPtr OpenEvent(int dwDesiredAccess, bool bInheritHandle, string lpName);

        [DllImport("CoreDLL.dll")]
        private static extern int WaitForSingleObject(IntPtr handle, int waitTimeInMilliseconds);

        /// <summary>
        /// Given EVENT_SET (3), it signals the event; SetEvent wraps this.
        /// </summary>
        [DllImport("CoreDLL.dll")]
        private static extern int EventModify(IntPtr handle, int eventAction);

        [DllImport("CoreDLL.dll")]
        public static extern int CloseHandle(IntPtr handle);

        /// <summary>
        /// Bound by export ordinal rather than by name; reached only through LocalAllocMemory and
        /// LocalFreeMemory.
        /// </summary>
        [DllImport("coredll.dll", SetLastError = true, EntryPoint = "#33")]
        private static extern IntPtr LocalAlloc(int flags, int byteCount);

        [DllImport("coredll.dll", SetLastError = true, EntryPoint = "#36")]
        private static extern IntPtr LocalFree(IntPtr hMem);

        /// <summary>
        /// lpHandles is a pointer to a native array of nCount handles, for example a block from
        /// LocalAllocMemory.
        /// </summary>
        [DllImport("coredll.dll")]
        public static extern int WaitForMultipleObjects(int nCount, IntPtr lpHandles, int fWaitAll, 
            int dwMilliseconds);

        /// <summary>
        /// Wait until the lock is signaled, the thread or application is killed, in which case the
        /// -1 (0xffffffff) is returned as the value.  Will also return this value if something
        /// really wrong happens.
        /// </summary>
        public const int waitFailed = -1;
        private const int SYNCHRONIZE = 0x00100000;

        //Flags for EVENT_ALL_ACCESS for EventModify
        private const int EVENT_MODIFY_STATE = 0x00000002;
        /// <summary>
        /// Combines both access bits into 0x00100002.
        /// </summary>
        private const int EVENT_ALL_ACCESS = SYNCHRONIZE | EVENT_MODIFY_STATE;
        private const int EVENT_SET = 3;
        #endregion Thread Control

        /// <summary>
        /// Returns the EventModify result unchanged.
        /// </summary>
        public static int SetEvent(IntPtr handle)
        {
            return SystemCalls.EventModify(handle, EVENT_SET);
        }

        /// <summary>
        /// Asks for zero-filled memory with LMEM_ZEROINIT and throws OutOfMemoryException when the
        /// native call returns null; release the block with LocalFreeMemory.
        /// </summary>
        public static IntPtr LocalAllocMemory(int byteCount)
        {
            IntPtr ret = LocalAlloc(LMEM_ZEROINIT, byteCount);
            if (ret == IntPtr.Zero)
            {
                throw new OutOfMemoryException();
            }
            return ret;
        }


        /// <summary>
        /// LocalFree returns null on success, so any non-null result raises ArgumentException.
        /// </summary>
        public static void LocalFreeMemory(IntPtr hMem)
        {
            IntPtr res = LocalFree(hMem);
            if (res != IntPtr.Zero)
            {
                throw new ArgumentException();
            }
        }

        private const int LMEM_ZEROINIT = 0x0040;
        #endregion
    }
}
