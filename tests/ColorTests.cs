using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;
using zalsaTec.Controls;
using zalsaTec.Forms;
using zalsaTec.Utility;

namespace zalsaTec.Tests
{
    public class ColorPickerTests
    {
        // A swatch's centre in a ColorTableEx: 2 px padding and a 1 px border before the boxes.
        static Point Swatch(ColorTableEx table, int column, int row)
        {
            Size box = table.SingleBoxSize;
            return new Point(3 + column * box.Width + box.Width / 2, 3 + row * box.Height + box.Height / 2);
        }

        static double Lightness(Color c)
        {
            return (Math.Max(c.R, Math.Max(c.G, c.B)) + Math.Min(c.R, Math.Min(c.G, c.B))) / 510.0;
        }

        [Fact]
        public void PickingASwatchSetsTheColourOnce()
        {
            var picker = new ColorPicker();
            using (Ui.Host(picker))
            {
                int changes = 0;
                picker.SelectedColorChanged += (s, e) => changes++;
                var table = (ColorTableEx)Ui.Field(picker, "colorTableEx");
                Point p = Swatch(table, 3, 1);
                Ui.Click(table, p.X, p.Y);
                Assert.Equal(1, changes);
                Assert.Equal(Color.FromArgb(255, table.SelectedColor).ToArgb(), picker.SelectedRGBColor.ToArgb());
                Assert.NotEqual(Color.Black.ToArgb(), picker.SelectedRGBColor.ToArgb());
            }
        }

        [Fact]
        public void AddUserColorAddsTheGivenColour()
        {
            var picker = new ColorPicker();
            Color custom = Color.FromArgb(255, 12, 34, 56);
            picker.AddUserColor(custom);
            Assert.True(picker.ColorExsitsUserColors(custom));

            // Past four user colours the oldest goes: after six, the second and fifth are kept.
            for (int i = 1; i <= 5; i++)
                picker.AddUserColor(Color.FromArgb(i, 2, 3));
            Assert.False(picker.ColorExsitsUserColors(Color.FromArgb(1, 2, 3)));
            Assert.True(picker.ColorExsitsUserColors(Color.FromArgb(2, 2, 3)));
            Assert.True(picker.ColorExsitsUserColors(Color.FromArgb(5, 2, 3)));
        }

        [Fact]
        public void AlphaOnlyChangesReachThePreviewAndRaiseTheEvent()
        {
            var picker = new ColorPicker();
            using (Ui.Host(picker))
            {
                picker.SelectedRGBColor = Color.FromArgb(10, 20, 30);
                var box = Ui.Field(picker, "colorBox");
                int changes = 0;
                picker.SelectedColorChanged += (s, e) => changes++;
                picker.SelectedRGBColor = Color.FromArgb(100, 10, 20, 30);
                Assert.Equal(1, changes);
                Assert.Equal(100, ((Color)Ui.Prop(box, "Color")).A);
                picker.Alpha = 50;
                Assert.Equal(2, changes);
                Assert.Equal(50, ((Color)Ui.Prop(box, "Color")).A);
            }
        }

        [Fact]
        public void TablesFromShortOrNoColourListsPaint()
        {
            foreach (Color[] colors in new[] { null, new[] { Color.Red } })
                using (Ui.Host(new ColorTableEx(colors)))
                    Application.DoEvents();
        }

        [Fact]
        public void ExclusiveSwatchesDeselectEachOtherBesideOtherControls()
        {
            Type type = typeof(ColorPicker).Assembly.GetType("zalsaTec.Controls.ColorRectangle");
            var a = (Control)Activator.CreateInstance(type);
            var b = (Control)Activator.CreateInstance(type);
            var panel = new Panel { Size = new Size(200, 100) };
            b.Left = 100;
            panel.Controls.AddRange(new[] { a, new Label(), b });
            type.GetProperty("Exclusion").SetValue(a, true);
            type.GetProperty("Exclusion").SetValue(b, true);
            using (Ui.Host(panel))
            {
                Ui.Click(a, 5, 5);
                Ui.Click(b, 5, 5);
                Assert.False((bool)Ui.Prop(a, "Selected"));
                Assert.True((bool)Ui.Prop(b, "Selected"));
            }
        }

        [Fact]
        public void ClickInTheTablePaddingKeepsTheSelection()
        {
            var table = new ColorTableEx();
            using (Ui.Host(table))
            {
                Color before = table.SelectedColor;
                Ui.Click(table, table.Width - 2, Swatch(table, 0, 0).Y);
                Assert.Equal(before, table.SelectedColor);

                // The selected box is where its swatch is drawn: the last pixel left of it is the
                // swatch before.
                Point p = Swatch(table, 3, 1);
                Ui.Click(table, p.X, p.Y);
                Ui.Click(table, p.X - table.SingleBoxSize.Width / 2 - 1, p.Y);
                Assert.Equal(table.Colors[table.Columns + 2], table.SelectedColor);
            }
        }

        [Fact]
        public void TypedValuesSetTheColourAndOthersAreIgnored()
        {
            var picker = new ColorPicker();
            using (Ui.Host(picker))
            {
                picker.SelectedRGBColor = Color.FromArgb(10, 20, 30);
                var values = Ui.Field(picker, "colorValue");
                ((TextBox)Ui.Field(values, "txtR")).Text = "200";
                ((TextBox)Ui.Field(values, "txtB")).Text = "90";
                Assert.True(picker.SelectedRGBColor.IsSameRGBColor(Color.FromArgb(200, 20, 90)));
                ((TextBox)Ui.Field(values, "txtG")).Text = "";
                ((TextBox)Ui.Field(values, "txtG")).Text = "abc";
                Assert.True(picker.SelectedRGBColor.IsSameRGBColor(Color.FromArgb(200, 20, 90)));
                Assert.Equal(Lightness(Color.FromArgb(200, 20, 90)), picker.SelectedColorLightness, 3);
            }
        }

        [Fact]
        public void DigitsTypedAfterAZeroFollowIt()
        {
            var picker = new ColorPicker();
            using (Ui.Host(picker))
            {
                picker.SelectedRGBColor = Color.FromArgb(10, 0, 30);
                var box = (TextBox)Ui.Field(Ui.Field(picker, "colorValue"), "txtG");
                box.Focus();
                box.SelectionStart = 1;
                foreach (char c in "20")
                    Ui.Send(box, 0x0102, c, 0, 0);
                Assert.Equal("20", box.Text);
                Assert.True(picker.SelectedRGBColor.IsSameRGBColor(Color.FromArgb(10, 20, 30)));
            }
        }

        [Fact]
        public void WheelKeepsTheLightnessAndTheBarKeepsTheHue()
        {
            var picker = new ColorPicker();
            using (Ui.Host(picker))
            {
                picker.SelectedRGBColor = Color.FromArgb(40, 60, 160);
                var wheel = Ui.Field(picker, "colorWheel");
                var box = (Control)Ui.Field(wheel, "colorWheelBox");
                var bar = (Control)Ui.Field(wheel, "colorBarHSL");
                double lightness = picker.SelectedColorLightness;

                // Right of the wheel's centre is red.
                Ui.Click(box, box.Width / 2 + box.Width / 5, box.Height / 2);
                Color picked = picker.SelectedRGBColor;
                Assert.True(picked.R > picked.G && picked.R > picked.B);
                Assert.Equal(lightness, Lightness(picked), 1);

                // The bar runs from white at the top to black at the bottom.
                Ui.Down(bar, bar.Width / 3, bar.Height / 3);
                Ui.Move(bar, bar.Width / 3, bar.Height / 4, true);
                Color lighter = picker.SelectedRGBColor;
                Assert.True(Lightness(lighter) > lightness + 0.1);
                Assert.Equal(picked.GetHue(), lighter.GetHue(), 0);
                Assert.Equal(Lightness(lighter), picker.SelectedColorLightness, 2);
            }
        }
        [Fact]
        public void ChildrenLieInsideThePickerOnceItScales()
        {
            var picker = new ColorPicker();
            using (Ui.Host(picker))
            {
                foreach (Control c in picker.Controls)
                    Assert.True(picker.ClientRectangle.Contains(c.Bounds), c.Name + " " + c.Bounds + " outside " + picker.Size);
            }
        }
    }

    public class ColorControlTests
    {
        [Fact]
        public void PickingASwatchRaisesSelectedColorIndexChanged()
        {
            var control = new ColorControl();
            using (Ui.Host(control))
            {
                int changes = 0;
                control.SelectedColorIndexChanged += (s, e) => changes++;
                var table = (ColorTableEx)Ui.Field(control, "colorTable");
                Ui.Click(table, 3 + table.SingleBoxSize.Width * 2 + 4, 7);
                Assert.Equal(1, changes);
            }
        }

        [Fact]
        public void ButtonOpensTheDialogAndOkAddsACustomColour()
        {
            var control = new ColorControl();
            var form = new SynchroForm();
            form.Controls.Add(control);
            using (form)
            {
                form.Show();
                Application.DoEvents();
                var strip = (ToolStrip)Ui.Field(control, "toolStrip");
                var table = (ColorTableEx)Ui.Field(control, "colorTable");
                Color custom = Color.FromArgb(255, 12, 34, 56);
                Assert.False(table.ColorExsitsUserColors(custom));
                Ui.WhileModal<ColorPickerDialog>(() => Ui.Click(strip, strip.Width / 2, strip.Height / 2), dialog =>
                {
                    dialog.SelectedRGBColor = custom;
                    var ok = (Control)Ui.Field(dialog, "btOK");
                    Ui.Click(ok, 5, 5);
                    Assert.False(dialog.Visible);
                });
                Assert.True(table.ColorExsitsUserColors(custom));
            }
        }
    }
}
