// The rules the jobs rest on: settings parsing and paths, the alarm time, the setup panel's hour and
// minute buttons and sound preview, the colour slider, the texture's alpha, Draw's quads and math.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using CALMENO;
using OpenGLES;
using Xunit;
using static NightStand.Tests.Phone;

namespace NightStand.Tests
{
    /// <summary>
    /// Every test here goes through settings.xml; ForgetSettings drops the parsed copy so that the
    /// next read comes from the file just written or deleted.
    /// </summary>
    public class SettingsRules
    {
        [Fact]
        public void MissingOrMalformedFile_GivesAnEmptyRoot()
        {
            File.Delete(SettingsFile);
            ForgetSettings();
            // With no file there is nothing to parse, and the default passed in comes back.
            Assert.Equal(7, Settings.GetSetting("Red", 7));
            // An unclosed element cannot be parsed, and reading still gives the default rather
            // than failing.
            File.WriteAllText(SettingsFile, "<settings><Red>");
            ForgetSettings();
            Assert.Equal(7, Settings.GetSetting("Red", 7));
            // Writing after the failed parse still leaves a file that can be read back with the
            // new value.
            Settings.PutSetting("Red", 8);
            Assert.Equal("8", Setting("Red"));
        }

        [Fact]
        public void IntFallsBackOnBadText_BoolThrowsOnIt()
        {
            // "abc" is not a number and 99999999999 is larger than the largest int, 2147483647, so
            // both reads return the default 255. "yes" is neither True nor False, and the bool
            // read throws instead of falling back.
            WriteSettings("<Red>abc</Red><Green>99999999999</Green><AlarmSet>yes</AlarmSet>");
            Assert.Equal(255, Settings.GetSetting("Red", 255));
            Assert.Equal(255, Settings.GetSetting("Green", 255));
            Assert.Throws<FormatException>(() => Settings.GetSetting("AlarmSet", false));
        }

        [Fact]
        public void NestedPath_IsCreated()
        {
            WriteSettings();
            // A name with a slash is taken as a path, so Sound is created inside a new Alarm
            // element.
            Settings.PutSetting("Alarm/Sound", "Dog");
            Assert.Equal("Dog", Setting("Alarm/Sound"));
        }
    }

    public class AlarmRules
    {
        [Fact]
        public void PassedAlarmTime_MovesToTheNextDay()
        {
            DateTime tomorrow = DateTime.Today.AddDays(1);
            // Midnight today has already passed when the form starts, so the stored alarm is moved
            // one day on. The time registered for the program path moves with it.
            GameForm form = Start("<AlarmSet>True</AlarmSet><AlarmTime>" + DateTime.Today + "</AlarmTime>");
            Assert.Equal(tomorrow, GameForm.alarmTime);
            Assert.Equal(tomorrow, AlarmNotification());
            // Putting the passed time back and tapping the alarm panel's back button shows that
            // this path rolls the time forward in the same way.
            GameForm.alarmTime = DateTime.Today;
            Tap(form, "btnBackAlarm");
            Assert.Equal(tomorrow, GameForm.alarmTime);
        }

        [Fact]
        public void HourAndMinute_WrapWhetherTappedOrHeld()
        {
            GameForm form = Start();
            // The hour runs from 1 to 12 and the minute from 0 to 59; each edge steps round to the
            // other end.
            Wraps(form, "btnUpHour", "Hour", 12, 1);
            Wraps(form, "btnDownHour", "Hour", 1, 12);
            Wraps(form, "btnUpMinute", "Minute", 59, 0);
            Wraps(form, "btnDownMinute", "Minute", 0, 59);
        }

        /// <summary>
        /// The field is set twice because the press itself takes one step. The direct tick call
        /// then shows that the repeat timer takes the same step for the button held down. Release
        /// ends the hold so that the next button starts clean.
        /// </summary>
        static void Wraps(GameForm form, string button, string field, int from, int to)
        {
            Set(form, field, from);
            Press(Part(form, button));
            Assert.Equal(to, Get<int>(form, field));
            Set(form, field, from);
            Call(form, "timeChangeTimer_Tick", null, EventArgs.Empty);
            Assert.Equal(to, Get<int>(form, field));
            Release(Part(form, button));
        }

        [Fact]
        public void HeldButton_RepeatsFasterUntilReleased()
        {
            GameForm form = Start();
            Control up = Part(form, "btnUpHour");
            Press(up);
            // Starting from the form's own hour, only the repeat timer can keep counting up to 5
            // while the button stays down.
            Assert.True(PumpUntil(() => Get<int>(form, "Hour") == 5, 3000));
            // By then the repeat interval has dropped under 300 ms, so holding the button speeds
            // it up.
            Assert.True(Get<Timer>(form, "timeChangeTimer").Interval < 300);
            Release(up);
            // Only pumps messages for half a second, so that any timer still running would have a
            // chance to change the hour.
            PumpUntil(() => false, 500);
            Assert.Equal(5, Get<int>(form, "Hour"));
        }

        [Fact]
        public void Preview_TurnsOnOffAndOnAgain()
        {
            GameForm form = Start();
            CustomPanel play = (CustomPanel)Part(form, "aDogPlay");
            Color on = GameForm.getImage("sPOn.jpg").GetPixel(8, 8);
            Color off = GameForm.getImage("sPOff.jpg").GetPixel(8, 8);
            // The first tap shows the on image, and each later tap flips it.
            foreach (Color shown in new[] { on, off, on, off })
            {
                Tap(play);
                Assert.Equal(shown, play.Background.GetPixel(7, 7));
            }
        }
    }

    public class SliderRules
    {
        [Fact]
        public void Value_StaysInRangeAndEachChangeIsReported()
        {
            Slider slider = new Slider { Minimum = 1, Maximum = 255 };
            int changes = 0;
            slider.ValueChanged += (sender, e) => changes++;
            // Values outside Minimum..Maximum are clamped. Setting 255 when the value is already
            // 255 changes nothing, so only two changes are reported: 300 to 255 and then 255 to 1.
            slider.Value = 300;
            Assert.Equal(255, slider.Value);
            slider.Value = 255;
            slider.Value = -5;
            Assert.Equal(1, slider.Value);
            Assert.Equal(2, changes);
        }

        [Fact]
        public void PressAndDrag_MoveTheThumbAlongTheBar()
        {
            Slider slider = new Slider { Minimum = 1, Maximum = 255, ThumbSize = 20, Width = 226 };
            // The centre of a 226-wide bar gives 128, the middle of 1..255.
            Press(slider, 113, 10);
            Assert.Equal(128, slider.Value);
            // Dragging past the right end with the button held clamps the value to the maximum.
            Call(slider, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 300, 10, 0));
            Assert.Equal(255, slider.Value);
            Release(slider, 300, 10);
            // After release, a move with no button pressed leaves the value alone.
            Call(slider, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 10, 10, 0));
            Assert.Equal(255, slider.Value);
        }
    }

    public class DrawingRules
    {
        [Fact]
        public void Texture_KeepsTheImagesAlphaForTheAlphaTest()
        {
            GameForm form = Start();
            // The left pixel is opaque white and the right one is fully transparent. PNG keeps
            // that alpha through the stream.
            Bitmap image = new Bitmap(2, 1);
            image.SetPixel(0, 0, Color.White);
            image.SetPixel(1, 0, Color.FromArgb(0, 255, 255, 255));
            MemoryStream stream = new MemoryStream();
            image.Save(stream, ImageFormat.Png);
            stream.Position = 0;
            Texture texture = Texture.LoadStream(stream, true);

            gl.Clear(gl.GL_COLOR_BUFFER_BIT | gl.GL_DEPTH_BUFFER_BIT);
            Call(form, "SetupView", -10f, 10f);
            gl.Color4f(1, 1, 1, 1);
            Draw.Rectangle(new float[] { 0, 100, 200, 100, 0, 0, 200, 0 }, texture, Draw.TexCoords);
            Assert.Equal(Color.FromArgb(255, 255, 255), Pixel(50, 50));
            // The transparent half reads black rather than white, so its texels were not drawn.
            Assert.Equal(Color.FromArgb(0, 0, 0), Pixel(150, 50));

            // The same image on four xyz corners.
            gl.Clear(gl.GL_COLOR_BUFFER_BIT | gl.GL_DEPTH_BUFFER_BIT);
            Draw.Rectangle(0, 300, 0, 200, 300, 0, 0, 0, 0, 200, 0, 0, texture, Draw.TexCoords);
            Assert.Equal(Color.FromArgb(255, 255, 255), Pixel(50, 280));
        }

        [Fact]
        public void LookAt_KeepsTheSceneItsSizeWhenUpIsTilted()
        {
            GameForm form = Start();
            gl.Clear(gl.GL_COLOR_BUFFER_BIT | gl.GL_DEPTH_BUFFER_BIT);
            Call(form, "SetupView", -10f, 10f);
            // This up vector is tilted and its length is not 1. The 200-pixel square must still
            // cover the point (170,170).
            Draw.GluLookAt(0, 0, 1, 0, 0, 0, 0, 1, 1);
            gl.Color4f(1, 1, 1, 1);
            Draw.ColorRectangle(new float[] { 0, 200, 200, 200, 0, 0, 200, 0 });
            Assert.Equal(Color.FromArgb(255, 255, 255), Pixel(170, 170));
        }

        [Fact]
        public void PlaneShadowMatrixAndNormal()
        {
            Assert.Equal(new float[] { 0, 0, 1, 0 }, Draw.CalculatePlane(new float[] { 0, 0, 0, 1, 0, 0, 0, 1, 0 }));
            // The points (0,0,1), (1,0,2) and (0,1,1) all satisfy -x + z - 1 = 0.
            Assert.Equal(new float[] { -1, 0, 1, -1 }, Draw.CalculatePlane(new float[] { 0, 0, 1, 1, 0, 2, 0, 1, 1 }));

            // A light at (0,10,0) throws the point (1,5,0) onto the plane y = 0 at (2,0,0).
            float[] m = Draw.ShadowMatrix(new float[] { 0, 1, 0, 0 }, new float[] { 0, 10, 0, 1 });
            float[] point = { 1, 5, 0, 1 };
            float[] shadow = new float[4];
            // The matrix is read column by column, as m[column * 4 + row]. The result is then
            // divided by w to give a point.
            for (int row = 0; row < 4; row++)
                for (int column = 0; column < 4; column++)
                    shadow[row] += m[column * 4 + row] * point[column];
            Assert.Equal(new float[] { 2, 0, 0 }, new[] { shadow[0] / shadow[3], shadow[1] / shadow[3], shadow[2] / shadow[3] });

            // The edges between these points have lengths 3 and 2. The normal still comes back
            // with length 1 along z.
            Vector3D normal = Draw.getNormal(new Vector3D(0, 3, 0), new Vector3D(0, 0, 0), new Vector3D(2, 0, 0));
            Assert.Equal(new float[] { 0, 0, 1 }, new[] { normal.X, normal.Y, normal.Z });
        }
    }
}
