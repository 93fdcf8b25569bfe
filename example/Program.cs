using System;
using System.Drawing;
using System.Windows.Forms;
using zalsaTec.Controls;
using zalsaTec.Forms;

namespace zalsaTec.Example
{
    /// <summary>
    /// Opens one window with one of each control, and prints each control's change event.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            var form = new SkinForm { Text = "zalsaTec", Size = new Size(1200, 820), BackColor = Color.DimGray };
            form.BackgroundDrawModeChanged += (s, e) => Print("SkinForm BackgroundDrawModeChanged " + form.BackgroundDrawMode);
            var flow = new FlowLayoutPanel { Dock = DockStyle.Fill, BackColor = Color.Transparent };
            form.Controls.Add(flow);

            var buttonEx = new ButtonEx { Text = "ButtonEx", Size = new Size(90, 28) };
            buttonEx.Click += (s, e) => Print("ButtonEx Click");
            var oButton = new oButton { SelfLocking = true, Size = new Size(40, 28) };
            oButton.SelectedValueChanged += (s, e) => Print("oButton SelectedValueChanged " + oButton.Selected);
            var tipButton = new TipButton { Text = "TipButton", Size = new Size(40, 28) };
            tipButton.Click += (s, e) => Print("TipButton Click");
            var labelTipButton = new LabelTipButton { Text = "LabelTipButton", Size = new Size(120, 28) };
            labelTipButton.Click += (s, e) => Print("LabelTipButton Click");
            var groupBox = new GroupBoxEx { Text = "GroupBoxEx", ShowCheckBox = true, Size = new Size(160, 60) };
            groupBox.Controls.Add(new LabelEx { Text = "LabelEx", Location = new Point(10, 30) });
            groupBox.CheckedChanged += (s, e) => Print("GroupBoxEx CheckedChanged " + groupBox.Checked);
            var panelEx = new PanelEx { ShowLabel = true, LableText = "PanelEx", Size = new Size(100, 60) };
            panelEx.MouseDown += (s, e) => Print("PanelEx MouseDown");
            var textBox = new TextBoxEx { Text = "TextBoxEx" };
            textBox.TextChanged += (s, e) => Print("TextBoxEx TextChanged " + textBox.Text);
            var numBox = new NumTextBox { Max = 100 };
            numBox.TextValueChaned += (s, e) => Print("NumTextBox TextValueChaned " + numBox.Value);
            flow.Controls.AddRange(new Control[] { buttonEx, oButton, tipButton, labelTipButton, groupBox, panelEx, textBox, numBox });

            var track = new oTrackBar { Size = new Size(200, 24) };
            track.TrackValueChaned += (s, e) => Print("oTrackBar TrackValueChaned " + track.ValueText);
            var track2 = new oTrackBar2 { Size = new Size(200, 24) };
            track2.TrackValueChaned += (s, e) => Print("oTrackBar2 TrackValueChaned " + track2.Value);
            var track3 = new oTrackBar3 { Size = new Size(200, 24) };
            track3.TrackValueChaned += (s, e) => Print("oTrackBar3 TrackValueChaned " + track3.Value);
            var track4 = new oTrackBar4 { Size = new Size(200, 24) };
            track4.TrackValueChaned += (s, e) => Print("oTrackBar4 TrackValueChaned " + track4.Value);
            var edit2 = new TrackEditBarEx2();
            edit2.TrackValueChaned += (s, e) => Print("TrackEditBarEx2 TrackValueChaned " + edit2.Value);
            var edit3 = new TrackEditBarEx3 { PercentMode = true };
            edit3.TrackValueChaned += (s, e) => Print("TrackEditBarEx3 TrackValueChaned " + edit3.Value);
            var check = new TrackCheckBar { ShowCheckBox = true, Size = new Size(230, 40) };
            check.CheckedChanged += (s, e) => Print("TrackCheckBar CheckedChanged " + check.Checked);
            check.TrackValueChanged += (s, e) => Print("TrackCheckBar TrackValueChanged " + check.Value);
            var check2 = new TrackCheckBar2 { ShowCheckBox = true, Title = "TrackCheckBar2", Size = new Size(230, 40) };
            check2.CheckedChanged += (s, e) => Print("TrackCheckBar2 CheckedChanged " + check2.Checked);
            check2.TrackValueChanged += (s, e) => Print("TrackCheckBar2 TrackValueChanged " + check2.Value);
            var check3 = new TrackCheckBar3 { ShowCheckBox = true, Title = "TrackCheckBar3", Size = new Size(230, 40) };
            check3.CheckedChanged += (s, e) => Print("TrackCheckBar3 CheckedChanged " + check3.Checked);
            check3.TrackValueChanged += (s, e) => Print("TrackCheckBar3 TrackValueChanged " + check3.Value);
            var check4 = new TrackCheckBar4 { ShowCheckBox = true, Title = "TrackCheckBar4", Size = new Size(230, 40) };
            check4.CheckedChanged += (s, e) => Print("TrackCheckBar4 CheckedChanged " + check4.Checked);
            check4.TrackValueChanged += (s, e) => Print("TrackCheckBar4 TrackValueChanged " + check4.Value);
            flow.Controls.AddRange(new Control[] { track, track2, track3, track4, edit2, edit3, check, check2, check3, check4 });

            var picker = new ColorPicker();
            picker.SelectedColorChanged += (s, e) => Print("ColorPicker SelectedColorChanged " + picker.SelectedRGBColor);
            var colorControl = new ColorControl();
            colorControl.SelectedColorIndexChanged += (s, e) => Print("ColorControl SelectedColorIndexChanged " + colorControl.SelectedColor);
            var colorTable = new ColorTableEx { Size = new Size(200, 60) };
            colorTable.SelectedColorIndexChanged += (s, e) => Print("ColorTableEx SelectedColorIndexChanged " + colorTable.SelectedColor);
            flow.Controls.AddRange(new Control[] { picker, colorControl, colorTable });

            var combo = new ComboBoxEx { Width = 150 };
            combo.Items.AddRange(new object[] { "One", "Two", "Three" });
            combo.SelectedIndexChanged += (s, e) => Print("ComboBoxEx SelectedIndexChanged " + combo.SelectedItem);
            var list = new ListViewEx { View = View.Details, Size = new Size(300, 200) };
            list.Columns.Add("Name", 280);
            list.UpdateDir(args.Length > 0 ? args[0] : Environment.CurrentDirectory);
            Print("ListViewEx items " + list.Items.Count);
            var screens = new ScreenPanel { SplitMode = zalsaTec.Utility.Enum.SplitMode.FourScreen, Size = new Size(300, 200) };
            screens.SelectedSplitScreenIndexChanged += (s, e) => Print("ScreenPanel SelectedSplitScreenIndexChanged " + Panes(screens.SelectedScreens));
            screens.SplitModeChanged += (s, e) => Print("ScreenPanel SplitModeChanged " + screens.SplitMode + " " + Panes(screens.SelectedScreens));
            flow.Controls.AddRange(new Control[] { combo, list, screens });

            // The dock panel floats over the window and docks into its lower right corner.
            var dock = new DockPanel(form, form)
            {
                Text = "DockPanel", DockRegion = new Rectangle(600, 520, 365, 115), NormalSize = new Size(365, 115), AllSize = new Size(365, 200), Size = new Size(365, 115),
                FoldImage = Swatch(Color.Gold), ExpandImage = Swatch(Color.LightGreen), DockImage = Swatch(Color.SkyBlue), UnDockImage = Swatch(Color.Salmon)
            };
            dock.EnterDockRegion += (s, e) => Print("DockPanel EnterDockRegion");
            dock.LeaveDockRegion += (s, e) => Print("DockPanel LeaveDockRegion");
            dock.StartDocking += (s, e) => Print("DockPanel StartDocking");
            dock.StartUnDocking += (s, e) => Print("DockPanel StartUnDocking");
            form.Shown += (s, e) => { dock.Show(); dock.Location = new Point(form.Left + 600, form.Top + 300); };

            Application.Run(form);
        }

        static string Panes(PanelEx[] panes)
        {
            return string.Join(",", Array.ConvertAll(panes, p => p.Index.ToString()));
        }

        static Image Swatch(Color color)
        {
            var image = new Bitmap(12, 12);
            using (var g = Graphics.FromImage(image)) g.Clear(color);
            return image;
        }

        static void Print(string line)
        {
            Console.WriteLine(line);
        }
    }
}
