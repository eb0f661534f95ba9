// Drives NightStand in the test process as a person and the phone would: starts GameForm as
// Program.Main does, taps its parts through their mouse handlers, draws and reads the screen,
// and reads settings.xml and what the phone stand-in prints.
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using NightStand;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NightStand.Tests
{
    static class Phone
    {
        public static readonly string Folder = Path.GetDirectoryName(typeof(GameForm).Assembly.Location);
        public static readonly string SettingsFile = Path.Combine(Folder, "settings.xml");
        public static readonly string ProgName = typeof(GameForm).Assembly.GetModules()[0].FullyQualifiedName;
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        private static GameForm current;

        /// <summary>
        /// Writes settings.xml with Keep awake off (so no idle timers run on) and the given elements,
        /// and drops the copy Settings read before, so the next read is from the file.
        /// </summary>
        public static void WriteSettings(string elements = "")
        {
            File.WriteAllText(SettingsFile, "<settings><KeepAwake>False</KeepAwake>" + elements + "</settings>");
            ForgetSettings();
        }

        public static void ForgetSettings()
        {
            typeof(Settings).GetField("xmlDocument", Members).SetValue(null, new XmlDocument());
        }

        /// <summary>
        /// Starts the clock as Program.Main does, with the given settings stored.
        /// </summary>
        public static GameForm Start(string settings = "")
        {
            // The previous program ends: its timers and rotation watcher act no more.
            if (current != null)
            {
                Set(current, "inMenu", false);
                Get<System.Threading.Timer>(current, "awakeTimer").Dispose();
                Get<System.Windows.Forms.Timer>(current, "updateTimer").Dispose();
                Get<System.Windows.Forms.Timer>(current, "timeChangeTimer").Dispose();
                current.Dispose();
            }
            if (GameForm.mPlayer != null) GameForm.mPlayer.Stop();
            GameForm.inAlarm = false;
            GameForm.alarmSet = false;
            WriteSettings(settings);
            current = new GameForm();
            current.Show();
            return current;
        }

        /// <summary>
        /// Starts with the alarm set a second ago and waits until it rings.
        /// </summary>
        public static GameForm Ring(bool math)
        {
            GameForm form = Start("<AlarmSet>True</AlarmSet><SoundToPlay>Dog</SoundToPlay><DoMath>" + math + "</DoMath><AlarmTime>"
                + DateTime.Now.AddSeconds(-1) + "</AlarmTime>");
            Assert.True(PumpUntil(() => GameForm.inAlarm, 5000));
            return form;
        }

        public static string Setting(string name)
        {
            XmlDocument document = new XmlDocument();
            document.Load(SettingsFile);
            XmlNode node = document.SelectSingleNode("settings/" + name);
            return node == null ? null : node.InnerText;
        }

        public static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Members).GetValue(owner);
        }

        public static void Set(object owner, string name, object value)
        {
            owner.GetType().GetField(name, Members).SetValue(owner, value);
        }

        public static object Call(object owner, string name, params object[] arguments)
        {
            return owner.GetType().GetMethod(name, Members).Invoke(owner, arguments);
        }

        public static Control Part(GameForm form, string name)
        {
            return Get<Control>(form, name);
        }

        public static void Press(Control control, int x = 1, int y = 1)
        {
            Call(control, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        }

        public static void Release(Control control, int x = 1, int y = 1)
        {
            Call(control, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        }

        public static void Tap(Control control, int x = 1, int y = 1)
        {
            Press(control, x, y);
            Release(control, x, y);
        }

        public static void Tap(GameForm form, string part)
        {
            Tap(Part(form, part));
        }

        public static bool PumpUntil(Func<bool> condition, int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition() && watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return condition();
        }

        [DllImport("libGLESv1_CM.so.1")]
        private static extern void glReadPixels(int x, int y, int width, int height, uint format, uint type, byte[] pixels);

        /// <summary>
        /// Draws the clock once, as OnPaint does before it swaps.
        /// </summary>
        public static void Draw(GameForm form)
        {
            OpenGLES.gl.Clear(OpenGLES.gl.GL_COLOR_BUFFER_BIT | OpenGLES.gl.GL_DEPTH_BUFFER_BIT);
            Call(form, "DrawGLScene");
        }

        /// <summary>
        /// The drawn colour at a screen point, counted from the top-left as taps are.
        /// </summary>
        public static Color Pixel(int x, int y)
        {
            byte[] pixel = new byte[4];
            glReadPixels(x, Screen.PrimaryScreen.Bounds.Height - 1 - y, 1, 1, OpenGLES.gl.GL_RGBA, OpenGLES.gl.GL_UNSIGNED_BYTE, pixel);
            return Color.FromArgb(pixel[0], pixel[1], pixel[2]);
        }

        public static DateTime AlarmNotification()
        {
            return SystemCalls.GetAlarmTime(ProgName);
        }
    }

    /// <summary>
    /// Collects what this process writes to its standard output, where the phone stand-in prints,
    /// until disposed.
    /// </summary>
    sealed class PhoneOutput : IDisposable
    {
        [DllImport("libc")] private static extern int pipe(int[] fds);
        [DllImport("libc")] private static extern int dup(int fd);
        [DllImport("libc")] private static extern int dup2(int fd, int fd2);
        [DllImport("libc")] private static extern int close(int fd);
        [DllImport("libc")] private static extern IntPtr read(int fd, byte[] buffer, IntPtr count);

        private readonly int saved;
        private readonly Thread reader;
        private readonly StringBuilder text = new StringBuilder();

        public PhoneOutput()
        {
            int[] fds = new int[2];
            pipe(fds);
            saved = dup(1);
            dup2(fds[1], 1);
            close(fds[1]);
            reader = new Thread(() =>
            {
                byte[] buffer = new byte[4096];
                int n;
                while ((n = (int)read(fds[0], buffer, (IntPtr)buffer.Length)) > 0)
                    lock (text) text.Append(Encoding.UTF8.GetString(buffer, 0, n));
                close(fds[0]);
            });
            reader.Start();
        }

        public int Count(string line)
        {
            string all;
            lock (text) all = text.ToString();
            return (all.Length - all.Replace(line, "").Length) / line.Length;
        }

        public void Dispose()
        {
            dup2(saved, 1);
            close(saved);
            reader.Join();
        }
    }
}
