/*
 * Runs the same mouse and code-setter checks against the four oTrackBar variants, which are
 * created by type name through reflection. It then covers composite controls that wrap a slider in
 * a field named "track": TrackEditBarEx2/3 with a numBox text box, and the TrackCheckBar variants
 * with a check box. Hit points come from non-public RectangleF properties read through Ui.Prop, so
 * each test follows the control's own layout rather than fixed pixels. Members are reached through
 * dynamic because the variants are only known by name here.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;
using zalsaTec.Controls;
using zalsaTec.Utility;
using zalsaTec.Utility.Enum;

namespace zalsaTec.Tests
{
    public class SliderTests
    {
        static Control NewSlider(string type)
        {
            // The type is looked up by name in the assembly that defines oTrackBar. An unknown
            // name gives null, and CreateInstance then throws.
            var c = (Control)Activator.CreateInstance(typeof(oTrackBar).Assembly.GetType("zalsaTec.Controls." + type));
            c.Size = new Size(240, 24);
            ((dynamic)c).Max = 10;
            return c;
        }

        /// <summary>
        /// A point at a fraction of the bar's width, at its vertical centre. For example, X=30,
        /// Width=180 and part 0.75 give (165, centre).
        /// </summary>
        static Point AtBar(Control c, float part)
        {
            var r = (RectangleF)Ui.Prop(c, "BarRectF");
            return new Point((int)(r.X + r.Width * part), (int)(r.Y + r.Height / 2));
        }

        [Theory]
        [InlineData("oTrackBar"), InlineData("oTrackBar2"), InlineData("oTrackBar3"), InlineData("oTrackBar4")]
        public void MouseStepsJumpsAndDrags(string type)
        {
            Control c = NewSlider(type);
            dynamic s = c;
            using (Ui.Host(c))
            {
                Point minus = Ui.Centre(c, "MinusRectF"), plus = Ui.Centre(c, "PlusRectF");
                // Minus at the starting value 0 stays at 0. The two plus clicks below step to
                // exactly 2.
                Ui.Click(c, minus.X, minus.Y);
                Assert.Equal(0, (int)s.Value);
                Ui.Click(c, plus.X, plus.Y);
                Ui.Click(c, plus.X, plus.Y);
                Assert.Equal(2, (int)s.Value);

                Point bar = AtBar(c, 0.75f);
                Ui.Click(c, bar.X, bar.Y);
                // A click at 75% of the bar on a 0–10 range lands near 7.5, so 6–8 allows for
                // rounding and the knob's own width.
                Assert.InRange((int)s.Value, 6, 8);

                s.Value = 10;
                // Plus at Max must not go past 10.
                Ui.Click(c, plus.X, plus.Y);
                Assert.Equal(10, (int)s.Value);

                s.Value = 0;
                Point knob = Ui.Centre(c, "SliderRectF");
                // Hovers over the knob, presses it and drags to the bar's middle. The 4–6 range
                // allows for rounding around 5.
                Ui.Move(c, knob.X, knob.Y);
                Ui.Down(c, knob.X, knob.Y);
                Point to = AtBar(c, 0.5f);
                Ui.Move(c, to.X, to.Y, true);
                Ui.Up(c, to.X, to.Y);
                Assert.InRange((int)s.Value, 4, 6);
            }
        }

        [Theory]
        [InlineData("oTrackBar"), InlineData("oTrackBar2"), InlineData("oTrackBar3"), InlineData("oTrackBar4")]
        public void HoverOnTheBarShowsTheValueTipAndHighlights(string type)
        {
            Control c = NewSlider(type);
            using (Ui.Host(c))
            {
                Point bar = AtBar(c, 0.5f);
                Ui.Move(c, bar.X, bar.Y);
                // Gives the tooltip and hover state time to appear.
                Ui.Pump(100);
                var tip = (ToolTip)Ui.Field(c, "mTip");
                Assert.True(tip.Active);
                Assert.Contains("←", (string)Ui.Prop(tip, "Text"));
                Assert.Equal(ButtonStatus.Over, (ButtonStatus)Ui.Prop(c, "BarStatus"));
            }
        }

        [Theory]
        [InlineData("oTrackBar"), InlineData("oTrackBar2"), InlineData("oTrackBar3"), InlineData("oTrackBar4")]
        public void CodeSettersRaiseTrackValueChaned(string type)
        {
            Control c = NewSlider(type);
            dynamic s = c;
            c.Text = "0";
            int changes = 0;
            s.TrackValueChaned += new EventHandler((o, e) => changes++);
            // Each setter changes the value and raises the event once. Value goes 0→3, ValueText
            // "0" goes 3→0, and Percent 0.5 gives 0.5×10 = 5, making three events in all.
            s.Value = 3;
            s.ValueText = "0";
            Assert.Equal(0, (int)s.Value);
            s.Percent = 0.5f;
            Assert.Equal(5, (int)s.Value);
            Assert.Equal(3, changes);

            // The bar colour is kept, and with Min equal to Max the slider sits at the start.
            s.BackColor = Color.Navy;
            Assert.Equal(Color.Navy, (Color)s.BackColor);
            // With Max reduced to 0 the range is empty, and Percent must come back as 0.
            s.Max = 0;
            Assert.Equal(0f, (float)s.Percent);
        }

        [Fact]
        public void DisabledKnobIsGrey()
        {
            var c = (oTrackBar)NewSlider("oTrackBar");
            c.Enabled = false;
            using (Ui.Host(c))
            using (var bmp = new Bitmap(c.Width, c.Height))
            {
                // DrawToBitmap renders the disabled control off-screen, so the knob's centre pixel
                // can be read directly.
                c.DrawToBitmap(bmp, new Rectangle(0, 0, c.Width, c.Height));
                Point knob = Ui.Centre(c, "SliderRectF");
                Assert.True(bmp.GetPixel(knob.X, knob.Y).IsSameRGBColor(Util.DisableColor));

                // Without the plus and minus buttons the knob is still drawn.
                c.ShowPlusMinusButton = false;
                c.DrawToBitmap(bmp, new Rectangle(0, 0, c.Width, c.Height));
                // The knob rectangle is read again because hiding the buttons changes the layout.
                knob = Ui.Centre(c, "SliderRectF");
                Assert.True(bmp.GetPixel(knob.X, knob.Y).IsSameRGBColor(Util.DisableColor));
            }
        }

        [Theory]
        [InlineData(typeof(TrackEditBarEx2)), InlineData(typeof(TrackEditBarEx3))]
        public void BoxAndSliderFollowEachOther(Type type)
        {
            var c = (Control)Activator.CreateInstance(type);
            dynamic bar = c;
            using (Ui.Host(c))
            {
                var box = (TextBox)Ui.Field(c, "numBox");
                dynamic track = Ui.Field(c, "track");
                int changes = 0;
                bar.TrackValueChaned += new EventHandler((o, e) => changes++);
                // Typing in numBox must reach both the inner track and the wrapper's Value.
                // Setting track.Value must write the text back to numBox.
                box.Text = "7";
                Assert.Equal(7, (int)track.Value);
                Assert.Equal(7, (int)bar.Value);
                Assert.NotEqual(0, changes);
                track.Value = 3;
                Assert.Equal("3", box.Text);

                // A new Min of 2 is below the current 3, so the value and the text stay as they
                // are.
                bar.Min = 2;
                Assert.Equal(3, (int)bar.Value);
                Assert.Equal("3", box.Text);

                // PercentMode must change the range to 0–100 while keeping the value 3.
                bar.PercentMode = true;
                Assert.Equal(0, (int)bar.Min);
                Assert.Equal(100, (int)bar.Max);
                Assert.Equal(3, (int)bar.Value);
                Assert.Equal("3", box.Text);

                var label = (Label)Ui.Field(c, "label");
                Assert.True(label.Visible);
                Color colour = label.ForeColor;
                // Disabling and re-enabling must restore the label's original fore colour.
                c.Enabled = false;
                c.Enabled = true;
                Assert.Equal(colour, label.ForeColor);
            }
        }

        [Theory]
        [InlineData(typeof(TrackCheckBar), true), InlineData(typeof(TrackCheckBar2), false), InlineData(typeof(TrackCheckBar2), true),
         InlineData(typeof(TrackCheckBar3), false), InlineData(typeof(TrackCheckBar4), false)]
        public void TickingTheBoxSwitchesTheSlider(Type type, bool enabledWhenChecked)
        {
            var c = (Control)Activator.CreateInstance(type);
            dynamic bar = c;
            c.Size = new Size(240, 40);
            bar.ShowCheckBox = true;
            // Only the other variants get EnabledChildWhenChecked set. The TrackCheckBar case is
            // listed with true.
            if (type != typeof(TrackCheckBar)) bar.EnabledChildWhenChecked = enabledWhenChecked;
            using (Ui.Host(c))
            {
                Control track = (Control)Ui.Field(c, "track");
                int changes = 0, values = 0;
                bar.CheckedChanged += new EventHandler((o, e) => changes++);
                bar.TrackValueChanged += new EventHandler((o, e) => values++);
                bool before = bar.Checked;
                Point box = Ui.Centre(c, "CheckBoxF");
                Ui.Click(c, box.X, box.Y);
                Assert.Equal(!before, (bool)bar.Checked);
                // The track is enabled exactly when Checked matches enabledWhenChecked. For
                // example, false with the box unticked leaves the track enabled.
                Assert.Equal(enabledWhenChecked == bar.Checked, track.Enabled);
                Ui.Click(c, box.X, box.Y);
                Assert.Equal(enabledWhenChecked == bar.Checked, track.Enabled);
                // Two clicks on the box give two CheckedChanged events.
                Assert.Equal(2, changes);

                ((dynamic)track).Value = 4;
                Assert.Equal(4, (int)bar.Value);
                Assert.NotEqual(0, values);
            }
        }

        [Theory]
        [InlineData(typeof(TrackCheckBar)), InlineData(typeof(TrackCheckBar2)), InlineData(typeof(TrackCheckBar3)), InlineData(typeof(TrackCheckBar4))]
        public void TheTickSetBeforeTheBoxIsShownIsKeptAndSaved(Type type)
        {
            // The designer writes Checked before ShowCheckBox, and only values other than the
            // declared defaults.
            object c = Activator.CreateInstance(type);
            dynamic bar = c;
            // Flips Checked away from its starting value before ShowCheckBox is set, in the order
            // the designer writes them.
            bool flipped = !bar.Checked;
            bar.Checked = flipped;
            bar.ShowCheckBox = true;
            Assert.Equal(flipped, (bool)bar.Checked);
            // Both properties must report non-default values so they are written out.
            foreach (string name in new[] { "Checked", "ShowCheckBox" })
                Assert.True(System.ComponentModel.TypeDescriptor.GetProperties(c)[name].ShouldSerializeValue(c), name);
        }

        [Theory]
        [InlineData(typeof(TrackCheckBar2), "ShowText"), InlineData(typeof(TrackCheckBar4), "ShowText"),
         InlineData(typeof(TrackEditBarEx2), "ShowTextBox"), InlineData(typeof(TrackEditBarEx3), "ShowTextBox")]
        public void SettingALayoutFlagAgainKeepsTheTrack(Type type, string flag)
        {
            var c = (Control)Activator.CreateInstance(type);
            c.Size = new Size(240, 80);
            using (Ui.Host(c))
            {
                var track = (Control)Ui.Field(c, "track");
                // Sets the layout flag twice. The second, unchanged assignment must leave the
                // track's bounds exactly where the first one put them.
                type.GetProperty(flag).SetValue(c, true);
                Rectangle once = track.Bounds;
                type.GetProperty(flag).SetValue(c, true);
                Assert.Equal(once, track.Bounds);
            }
        }
    }
}
