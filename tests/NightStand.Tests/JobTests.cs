// One test for each job of the program, through GameForm as Program.Main starts it: taps go to the
// same handlers a tap drives, and the checks read what the user or the phone would see.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CALMENO;
using Microsoft.WindowsCE.Forms;
using ScreenOrientation = Microsoft.WindowsCE.Forms.ScreenOrientation;
using OpenGLES;
using Xunit;
using static NightStand.Tests.Phone;

namespace NightStand.Tests
{
    public class JobTests
    {
        /// <summary>
        /// The clock's pixels are read against these three colours: full white for lit parts, the
        /// dim grey for parts that are shown but off, and black for the background.
        /// </summary>
        static readonly Color White = Color.FromArgb(255, 255, 255);
        static readonly Color Dim = Color.FromArgb(51, 51, 51);
        static readonly Color Black = Color.FromArgb(0, 0, 0);
        /// <summary>
        /// Parsing a bare time gives today's date at midnight; the alarm tests expect exactly this
        /// value back once no alarm is scheduled.
        /// </summary>
        static readonly DateTime NoNotification = DateTime.Parse("12:00 AM");

        [Fact]
        public void Start_DrawsTheClockFullScreen()
        {
            GameForm form = Start();
            Assert.Equal(Screen.PrimaryScreen.Bounds.Size, form.Size);
            Draw(form);
            // (16,16) is one of the points the colour tests read back as the clock's colour.
            Assert.Equal(White, Pixel(16, 16));
            Assert.Equal(White, Pixel(16, 304));
            Assert.Equal(White, Pixel(120, 160));
            // (54,40) is white only while the AM/PM mark is drawn, and (54,280) turns from dim to
            // white once the alarm is set.
            Assert.Equal(White, Pixel(54, 40));
            Assert.Equal(Dim, Pixel(54, 280));
            int today = (int)DateTime.Now.DayOfWeek;
            // Each weekday mark sits 30 pixels apart, counted up from the bottom: with today
            // Saturday (6) the lit mark is at y 30, and the next day, (6 + 1) % 7 = 0, is dim at y
            // 210.
            Assert.Equal(White, Pixel(188, 30 * (7 - today)));
            Assert.Equal(Dim, Pixel(188, 30 * (7 - (today + 1) % 7)));
            Assert.Equal(Black, Pixel(10, 160));
        }

        [Fact]
        public void StartWithSound_ForcesPowerOnThenShowsTheClock()
        {
            WriteSettings();
            // The program runs as a separate process with a sound name as its argument, so its
            // phone messages arrive on standard output.
            ProcessStartInfo info = new ProcessStartInfo("mono", "NightStand.exe Birds")
            {
                WorkingDirectory = Folder,
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            using (Process program = Process.Start(info))
            {
                try
                {
                    // Reading happens on a task so that Wait can give up after 60 seconds; the
                    // loop stops at the rotation line because the program keeps running after it.
                    Task<List<string>> reading = Task.Run(() =>
                    {
                        List<string> lines = new List<string>();
                        string line;
                        while ((line = program.StandardOutput.ReadLine()) != null)
                        {
                            lines.Add(line);
                            if (line == "phone: display rotated to 180 degrees") break;
                        }
                        return lines;
                    });
                    Assert.True(reading.Wait(60000));
                    Assert.Equal("phone: cursor hidden", reading.Result[0]);
                    Assert.Equal("phone: power state set to on, forced", reading.Result[1]);
                    Assert.Equal("phone: display rotated to 180 degrees", reading.Result.Last());
                }
                finally
                {
                    // Kill runs in finally so the started program never outlives the test, pass or
                    // fail.
                    program.Kill();
                }
            }
        }

        [Fact]
        public void CloseIcon_ReleasesEglAndEndsTheProgram()
        {
            GameForm form = Start();
            // The EGL handles are read before the tap because the form is disposed by it; a false
            // SwapBuffers on the old surface then shows it was released.
            EGLDisplay display = Get<EGLDisplay>(form, "myDisplay");
            EGLSurface surface = Get<EGLSurface>(form, "mySurface");
            // The close icon sits in the bottom-left corner and the menu icon in the top-left, at
            // (10,10).
            Tap(form, 10, form.Height - 10);
            Assert.True(form.IsDisposed);
            Assert.False(egl.SwapBuffers(display, surface));
        }

        [Fact]
        public void MenuIcon_OpensTheMenuAndBackStoresTheColours()
        {
            GameForm form = Start();
            Tap(form, 10, 10);
            Assert.True(Part(form, "menuPanel").Visible);
            Tap(form, "btnBack");
            Assert.False(Part(form, "menuPanel").Visible);
            // With nothing changed, Back stores the starting white as three channel values.
            Assert.Equal(new[] { "255", "255", "255" }, new[] { Setting("Red"), Setting("Green"), Setting("Blue") });
        }

        [Fact]
        public void TimeModeSwitch_DropsTheAmPmMarkAndIsStored()
        {
            GameForm form = Start();
            Tap(form, 10, 10);
            Tap(form, "btnTime");
            Tap(form, "btnBack");
            Assert.Equal("False", Setting("TimeMode"));
            Draw(form);
            Assert.Equal(Black, Pixel(54, 40));
        }

        [Fact]
        public void ColourSlider_ChangesThePreviewAndTheClock()
        {
            GameForm form = Start();
            Tap(form, 10, 10);
            // A tap at the slider's left end takes red as low as this slider goes, which the
            // checks expect to be 1.
            Tap(Part(form, "colorRed"), 0, 10);
            Assert.Equal(Color.FromArgb(1, 255, 255), Part(form, "panelColor").BackColor);
            Tap(form, "btnBack");
            Assert.Equal("1", Setting("Red"));
            Draw(form);
            Assert.Equal(Color.FromArgb(1, 255, 255), Pixel(16, 16));
        }

        [Fact]
        public void AlarmSwitch_OnShowsSetupAndOffClearsTheNotification()
        {
            GameForm form = Start();
            Tap(form, 10, 10);
            Tap(form, "btnAlarm");
            Assert.True(Part(form, "btnSetupAlarm").Visible);
            Assert.Equal("True", Setting("AlarmSet"));
            Draw(form);
            Assert.Equal(White, Pixel(54, 280));
            Tap(form, "btnSetupAlarm");
            Tap(form, "btnBackAlarm");
            // Leaving the setup screen schedules a notification for the form's alarm time.
            Assert.Equal(GameForm.alarmTime, AlarmNotification());
            Tap(form, "btnAlarm");
            Assert.False(Part(form, "btnSetupAlarm").Visible);
            Assert.Equal("False", Setting("AlarmSet"));
            Assert.Equal(NoNotification, AlarmNotification());
        }

        [Fact]
        public void AlarmSetup_SchedulesAndStoresTheChosenTimeAndSound()
        {
            GameForm form = Start();
            Tap(form, 10, 10);
            Tap(form, "btnAlarm");
            Tap(form, "btnSetupAlarm");
            Assert.True(Part(form, "menuSetupAlarm").Visible);
            Tap(form, "btnUpHour");
            Tap(form, "btnDownMinute");
            // After these three taps the alarm is expected at 13:59; aBirdsPlay is tapped after
            // aDog, and the stored sound must still be Dog.
            Tap(form, "SwitchAMPM");
            Tap(form, "aDog");
            Tap(form, "aBirdsPlay");
            Tap(form, "btnBackAlarm");
            DateTime expected = DateTime.Today.AddHours(13).AddMinutes(59);
            // If 13:59 has already passed today, the alarm belongs to tomorrow.
            if (expected < DateTime.Now) expected = expected.AddDays(1);
            Assert.False(Part(form, "menuSetupAlarm").Visible);
            Assert.Equal(expected, AlarmNotification());
            Assert.Equal(expected.ToString(), Setting("AlarmTime"));
            Assert.Equal("Dog", Setting("SoundToPlay"));
        }

        [Fact]
        public void MathSwitch_OffGivesADismissButtonWhenTheAlarmRings()
        {
            GameForm form = Start();
            Tap(form, 10, 10);
            Tap(form, "btnMath");
            Tap(form, "btnBack");
            Assert.Equal("False", Setting("DoMath"));
            // The static alarm fields are set directly so the alarm is due now; PumpUntil then
            // allows up to five seconds for it to start ringing.
            GameForm.alarmTime = DateTime.Now;
            GameForm.alarmSet = true;
            Assert.True(PumpUntil(() => GameForm.inAlarm, 5000));
            Draw(form);
            // With math off, (230,160) is lit white as the dismiss button; with math on,
            // Ring(true) leaves it black.
            Assert.Equal(White, Pixel(230, 160));
        }

        [Fact]
        public void Alarm_RingsAtItsTimeWithTheSoundAndSnooze()
        {
            GameForm form = Ring(true);
            Assert.NotNull(GameForm.mPlayer);
            Draw(form);
            Assert.Equal(White, Pixel(10, 160));
            Assert.Equal(Black, Pixel(230, 160));
            // While ringing, the snooze area at (10,160) is white and the clock pixel at (16,16)
            // goes black.
            Assert.Equal(Black, Pixel(16, 16));
        }

        [Fact]
        public void Snooze_RingsAgainFiveMinutesLater()
        {
            GameForm form = Ring(true);
            Tap(form, 10, 160);
            Assert.False(GameForm.inAlarm);
            // Both bounds are read after the tap, so a snooze set to tap time plus five minutes
            // falls between 4.9 and 5 minutes from now.
            Assert.InRange(GameForm.alarmTime, DateTime.Now.AddMinutes(4.9), DateTime.Now.AddMinutes(5));
            // The values are compared as strings so that parts of a second, which the notification
            // and the setting may not keep, do not count.
            Assert.Equal(GameForm.alarmTime.ToString(), AlarmNotification().ToString());
            Assert.Equal(GameForm.alarmTime.ToString(), Setting("AlarmTime"));
        }

        [Fact]
        public void Dismiss_WithoutMathEndsTheAlarm()
        {
            GameForm form = Ring(false);
            Tap(form, 230, 160);
            Assert.False(GameForm.inAlarm);
            Assert.Equal("False", Setting("AlarmSet"));
            Assert.Equal(NoNotification, AlarmNotification());
        }

        [Fact]
        public void Dismiss_WithMathNeedsTheRightAnswer()
        {
            GameForm form = Ring(true);
            Tap(form, 150, 160);
            CustomPanel sum = (CustomPanel)Part(form, "menuTurnOff");
            CustomPanel one = (CustomPanel)Part(form, "btnAnswerOne");
            CustomPanel two = (CustomPanel)Part(form, "btnAnswerTwo");
            Assert.True(sum.Visible);
            // A wrong answer can only be tapped when the two buttons differ, so the problem is
            // made again until they do.
            while (one.TextToDraw == two.TextToDraw)
            {
                Thread.Sleep(5);
                Call(form, "createMathProblem");
            }
            string[] operands = sum.TextToDraw.Split('+', '-');
            // For "7+5" the operands are 7 and 5, so the right answer is 12; for "9-4" it is 5.
            int right = sum.TextToDraw.Contains("+") ? int.Parse(operands[0]) + int.Parse(operands[1]) : int.Parse(operands[0]) - int.Parse(operands[1]);
            Assert.Contains(right.ToString(), new[] { one.TextToDraw, two.TextToDraw });

            string firstSum = sum.TextToDraw;
            Thread.Sleep(20);
            // A wrong tap must leave the alarm ringing and bring up a new sum.
            Tap(one.TextToDraw == right.ToString() ? two : one);
            Assert.True(GameForm.inAlarm);
            Assert.NotEqual(firstSum, sum.TextToDraw);

            // The new problem's answer is read from the form's rightAnswer field, because the
            // earlier right value no longer applies.
            Tap(one.TextToDraw == Get<int>(form, "rightAnswer").ToString() ? one : two);
            Assert.False(GameForm.inAlarm);
            Assert.False(sum.Visible);
        }

        [Fact]
        public void KeepAwakeSwitch_ResetsTheIdleTimerEveryEightSeconds()
        {
            GameForm form = Start();
            Tap(form, 10, 10);
            using (PhoneOutput output = new PhoneOutput())
            {
                Tap(form, "btnAwake");
                // Eight and a half seconds leaves room for exactly two resets: one soon after the
                // switch and one eight seconds later.
                Thread.Sleep(8500);
                Assert.Equal(2, output.Count("phone: idle timer reset"));
            }
            Assert.Equal("True", Setting("KeepAwake"));
            Tap(form, "btnAwake");
            Assert.Equal("False", Setting("KeepAwake"));
        }

        [Fact]
        public void StartOnAcSwitch_StartsTheLauncherAndOffKillsIt()
        {
            GameForm form = Start();
            Tap(form, 10, 10);
            Tap(form, "btnAC");
            Assert.Equal("True", Setting("StartOnAC"));
            // Switching on writes a link whose text ends with the quoted launcher path; switching
            // off must kill the launcher and delete the link.
            Assert.EndsWith("NightStandLauncher.exe\"", File.ReadAllText("NightStandLauncher.lnk"));
            Assert.True(PumpUntil(LauncherRunning, 5000));
            Tap(form, "btnAC");
            Assert.True(PumpUntil(() => !LauncherRunning(), 5000));
            Assert.False(File.Exists("NightStandLauncher.lnk"));
        }

        static bool LauncherRunning()
        {
            // Matches on the exe file name with its extension, as the process list reports it.
            return ProcessWrapper.GetProcesses().Any(process => process.ProcessName == "NightStandLauncher.exe");
        }

        [Fact]
        public void FlipScreenSwitch_ChoosesTheOtherLandscapeAngle()
        {
            // SystemSettings is static and keeps its angle between tests, so the test starts it
            // from Angle0.
            SystemSettings.ScreenOrientation = ScreenOrientation.Angle0;
            GameForm form = Start();
            Draw(form);
            // Drawing the clock turns the display to 180, while the menu is shown at Angle0.
            Assert.Equal(ScreenOrientation.Angle180, SystemSettings.ScreenOrientation);
            Assert.Equal(180, Get<int>(form, "newOrientation"));
            Tap(form, 10, 10);
            Assert.Equal(ScreenOrientation.Angle0, SystemSettings.ScreenOrientation);
            Tap(form, "btnFlip");
            Tap(form, "btnBack");
            Assert.Equal("True", Setting("FlipScreen"));
            // With flip on, the clock takes the other landscape angle, so Back leaves the display
            // at Angle0.
            Assert.Equal(ScreenOrientation.Angle0, SystemSettings.ScreenOrientation);
        }

        [Fact]
        public void Settings_AreReadBackAtStart()
        {
            // The argument gives settings elements to read at start; the checks find them in the
            // red slider, the preview panel, the clock colour and the missing AM/PM mark.
            GameForm form = Start("<Red>10</Red><Green>20</Green><Blue>30</Blue><TimeMode>False</TimeMode>");
            Assert.Equal(10, ((Slider)Part(form, "colorRed")).Value);
            Assert.Equal(Color.FromArgb(10, 20, 30), Part(form, "panelColor").BackColor);
            Draw(form);
            Assert.Equal(Color.FromArgb(10, 20, 30), Pixel(16, 16));
            Assert.Equal(Black, Pixel(54, 40));
        }
    }
}
