/*
 * Joins a slider (oTrackBar3), a numeric text box and a "%" label into one control whose value is
 * kept in step in both directions. The slider holds the value and the range. The Min, Max, Value,
 * ValueText and Percent setters write to the slider first and then copy text into the box. When
 * the box's text changes, its handler parses the text and pushes it back into the slider. The
 * colour, gradient and option properties are passed straight through to the slider, and
 * ShowTextBox and PercentMode move and resize the three children from the control's current width.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;


namespace zalsaTec.Controls
{
    /// <summary>
    /// The designer wires this event on double-click, so the name must match the event exactly as
    /// it is spelled below.
    /// </summary>
    [DefaultEvent("TrackValueChaned")]
    public class TrackEditBarEx3 : UserControlEx
    {   
        /// <summary>
        /// The PercentMode setter reads the old value of this flag to decide whether to move the
        /// label, so the flag is written only at the end of that setter.
        /// </summary>
        bool mPercentMode;
        /// <summary>
        /// Backing flag for ShowTextBox. The box's own Visible property is set next to it.
        /// </summary>
        bool mShowTextBox;

        /// <summary>
        /// The slider is the one store for Value, Min, Max and Percent, and every getter below
        /// reads from it.
        /// </summary>
        oTrackBar3 track;
        NumTextBox numBox;
        Label label;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run before InitMembers, because InitMembers reads the track and
        /// numBox fields that it creates.
        /// </summary>
        public TrackEditBarEx3()
        {
            this.InitializeComponent();            
            // Without this style, assigning Color.Transparent to BackColor throws, so the style is
            // set before any later transparent assignment.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.DoubleBuffered = true;
            // With UserPaint and OptimizedDoubleBuffer, the control's own surface is painted
            // through a back buffer to reduce flicker.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer,true);
            InitMembers();            
        }

        /// <summary>
        /// Copies the slider's range and current text into the box so both start in agreement. The
        /// handlers are attached afterwards, so they are not yet hooked when that first text is
        /// written.
        /// </summary>
        private void InitMembers()
        {
            mShowTextBox = true;
            numBox.Min = track.Min;
            numBox.Max = track.Max;
            numBox.Text = track.ValueText;

            // False matches the label being hidden in InitializeComponent.
            mPercentMode = false;
            
            track.TrackValueChaned += track_TrackValueChaned;
            numBox.TextValueChaned += numBox_TextValueChaned;
        }

        /// <summary>
        /// Applied each time a handle is created. The 100x20 floor matches the slider's own
        /// MinimumSize.
        /// </summary>
        protected override void  OnHandleCreated(EventArgs e)
        {
            this.MinimumSize = new Size(100, 20);
            base.OnHandleCreated(e);
        }

        #region edit special
        
        /// <summary>
        /// Reaches the slider and the box but not the label, which stays transparent over this
        /// control's colour.
        /// </summary>
        [Category("Custom"), Description("背景")]
        [DefaultValue(typeof(Color), "Black")]
        public override Color BackColor
        {
            get{ return base.BackColor;}
            set
            {
                base.BackColor = value;
                this.track.BackColor = value;
                this.numBox.BackColor = value;
            }
        }

        /// <summary>
        /// Reaches all three children. This keeps numBox.ForeColor usable as the colour to restore
        /// in OnEnabledChanged.
        /// </summary>
        [Category("Custom"), Description("前景色")]
        [DefaultValue(typeof(Color), "White")]
        public override Color ForeColor
        {
            get {return base.ForeColor;}            
            set
            {
                base.ForeColor = value;
                this.track.ForeColor = value;
                this.numBox.ForeColor = value;
                this.label.ForeColor = value;
            }
        }
        

        [Category("Custom"), Description("是否显示文本框")]
        [DefaultValue(true)]
        public bool ShowTextBox
        {
            get{ return mShowTextBox;}
            set
            {
                // Hiding the box widens the track to the whole control; showing it leaves the box
                // width plus a 5 pixel gap of the control's width. With width 228 and box 41,
                // hiding gives 228 and showing gives 182.
                if (this.mShowTextBox != value) { this.mShowTextBox = value; }
                // This and the resize below run even when the value is unchanged, so assigning the
                // current value re-fits the slider to the present width.
                this.numBox.Visible = value;
                if (!value)
                {   
                    this.track.Width = this.Width;
                }
                else
                {
                    this.track.Width = this.Width - (this.numBox.Width + 5);
                }
            }
        }

        [Category("Custom"), Description("是否显示三角按钮外圆框")]
        [DefaultValue(true)]
        public bool ShowCircleFrame
        {
            get { return this.track.ShowCircleFrame;}
            set { this.track.ShowCircleFrame = value; }
        }

        /// <summary>
        /// Pure pass-through to the slider, like the option and gradient properties that follow.
        /// </summary>
        [Category("Custom"), Description("是否锁定滚动条颜色；如果锁定，则使用BackColor属性指定的颜色;否则滚动条颜色BackColor的反色。")]
        [DefaultValue(false)]
        public bool LockBarColor
        {
            get { return this.track.LockBarColor; }
            set
            { this.track.LockBarColor = value;}
        }

        [Category("Custom"), Description("是否显示+ - 按钮")]
        [DefaultValue(true)]
        public bool ShowPlusMinusButton
        {
            get { return this.track.ShowPlusMinusButton; }
            set { this.track.ShowPlusMinusButton = value; }
        }

        [Category("Custom"), Description("是否显示提示信息；如果为true，当鼠标停在滚动条时，将显示鼠标当前值，最大最小值")]
        [DefaultValue(true)]
        public bool ShowToolTip
        {
            get { return this.track.ShowToolTip; }
            set { this.track.ShowToolTip = value; }
        }
        
        /// <summary>
        /// The DefaultValue attributes on these gradient properties only steer designer
        /// serialization and reset. The values the slider starts with come from the slider itself.
        /// </summary>
        [Category("Custom"), Description("滑动条渐变颜色1")]
        [DefaultValue(typeof(Color), "White")]
        public Color BarColorLinear1
        {
            get { return track.BarColorLinear1; }
            set
            {track.BarColorLinear1 = value;}
        }

        [Category("Custom"), Description("滑动条渐变颜色2")]
        [DefaultValue(typeof(Color), "Black")]
        public Color BarColorLinear2
        {
            get { return track.BarColorLinear2; }
            set
            {track.BarColorLinear2 = value;}
        }

        [Category("Custom"), Description("滑动条渐变色角度")]
        [DefaultValue(-90f)] 
        public float BarColorLinearAngle
        {
            get {return track.BarColorLinearAngle; }
            set
            { track.BarColorLinearAngle = value; }
        }

        [Category("Custom"), Description("滑动条渐变色焦点")]
        [DefaultValue(0.5f)] 
        public float BarColorLinearFocus
        {
            get { return track.BarColorLinearFocus;}
            set
            { track.BarColorLinearFocus = value; }
        }

        [Category("Custom"), Description("滑动条渐变色比例")]
        [DefaultValue(1f)] 
        public float BarColorLinearScale
        {
            get { return track.BarColorLinearScale;}
            set
            { track.BarColorLinearScale = value; }
        }
        

        [Category("Custom"), Description("最小按钮渐变色1")]
        [DefaultValue(typeof(Color), "White")]
        public Color MinColorLinear1
        {
            get { return track.MinColorLinear1; }
            set
            { track.MinColorLinear1 = value; }
        }

        [Category("Custom"), Description("最小按钮渐变色2")]
        [DefaultValue(typeof(Color), "Black")]
        public Color MinColorLinear2
        {
            get { return track.MinColorLinear2; }
            set
            { track.MinColorLinear2 = value; }
        }

        [Category("Custom"), Description("最小按钮渐变色角度")]
        [DefaultValue(-90f)]
        public float MinColorLinearAngle
        {
            get { return track.MinColorLinearAngle; }
            set
            { track.MinColorLinearAngle = value; }
        }

        [Category("Custom"), Description("最小按钮渐变色焦点")]
        [DefaultValue(0.5f)]
        public float MinColorLinearFocus
        {
            get { return track.MinColorLinearFocus; }
            set
            { track.MinColorLinearFocus = value; }
        }

        [Category("Custom"), Description("最小按钮渐变色比例")]
        [DefaultValue(1f)]
        public float MinColorLinearScale
        {
            get { return track.MinColorLinearScale; }
            set
            { track.MinColorLinearScale = value; }
        }


        [Category("Custom"), Description("最大按钮渐变色1")]
        [DefaultValue(typeof(Color), "White")]
        public Color PlusColorLinear1
        {
            get { return track.PlusColorLinear1; }
            set
            { track.PlusColorLinear1 = value; }
        }

        [Category("Custom"), Description("最大按钮渐变色2")]
        [DefaultValue(typeof(Color), "Black")]
        public Color PlusColorLinear2
        {
            get { return track.PlusColorLinear2; }
            set
            { track.PlusColorLinear2 = value; }
        }

        [Category("Custom"), Description("最大按钮渐变色角度")]
        [DefaultValue(-90f)]
        public float PlusColorLinearAngle
        {
            get { return track.PlusColorLinearAngle; }
            set
            { track.PlusColorLinearAngle = value; }
        }

        [Category("Custom"), Description("最大按钮渐变色焦点")]
        [DefaultValue(0.5f)]
        public float PlusColorLinearFocus
        {
            get { return track.PlusColorLinearFocus; }
            set
            { track.PlusColorLinearFocus = value; }
        }

        [Category("Custom"), Description("最大按钮渐变色比例")]
        [DefaultValue(1f)]
        public float PlusColorLinearScale
        {
            get { return track.PlusColorLinearScale; }
            set
            { track.PlusColorLinearScale = value; }
        }


        [Category("Custom"), Description("滑动器渐变颜色1")]
        [DefaultValue(typeof(Color), "White")]
        public Color SliderButtonColorLinear1
        {
            get
            {
                return track.SliderButtonColorLinear1;
            }
            set { track.SliderButtonColorLinear1 = value; }
        }

        [Category("Custom"), Description("滑动器渐变颜色2")]
        [DefaultValue(typeof(Color), "Black")]
        public Color SliderButtonColorLinear2
        {
            get
            {
                return track.SliderButtonColorLinear2;
            }
            set { track.SliderButtonColorLinear2 = value; }
        }

        [Category("Custom"), Description("滑动器渐变色角度")]
        [DefaultValue(-90f)]
        public float SliderButtonColorLinearAngle
        {
            get {return track.SliderButtonColorLinearAngle;}
            set
            { track.SliderButtonColorLinearAngle = value; }
        }

        [Category("Custom"), Description("滑动器渐变色焦点")]
        [DefaultValue(0.5f)]
        public float SliderButtonColorLinearFocus
        {
            get { return track.SliderButtonColorLinearFocus; }
            set
            { track.SliderButtonColorLinearFocus = value; }
        }

        [Category("Custom"), Description("滑动器渐变色比例")]
        [DefaultValue(1f)]
        public float SliderButtonColorLinearScale
        {
            get { return track.SliderButtonColorLinearScale; }
            set
            { track.SliderButtonColorLinearScale = value; }
        }

        /// <summary>
        /// The slider gets the new minimum first, then the box limit. The box text is then re-read
        /// from the slider, so it shows whatever value the slider holds under the new range.
        /// </summary>
        [Category("Custom"), Description("获取或设置最小值")]
        [DefaultValue(0)]
        public int Min
        {
            get{return track.Min;}
            set
            {
                this.track.Min = value;
                this.numBox.Min = value;
                this.numBox.Text = track.ValueText;
            }
        }

        /// <summary>
        /// Same order as Min: slider, then box limit, then box text taken from the slider.
        /// </summary>
        [Category("Custom"), Description("获取或设置最大值")]
        [DefaultValue(10)]
        public int Max
        {
            get { return track.Max; }
            set
            {
                this.track.Max = value;
                this.numBox.Max = value;
                this.numBox.Text = track.ValueText;
            }
        }

        /// <summary>
        /// The box shows the slider's ValueText rather than the assigned number, so it reflects
        /// what the slider actually holds after the assignment.
        /// </summary>
        [Category("Custom"), Description("获取或设置当前值:int类型")]
        [DefaultValue(0)]
        public int Value
        {
            get {return track.Value;}
            set
            {
                track.Value = value;
                this.numBox.Text = track.ValueText;
            }
        }

        /// <summary>
        /// Unlike Value, this copies the given string into the box as is, not the slider's text
        /// after assignment.
        /// </summary>
        [Category("Custom"), Description("获取或设置当前值:string类型")]
        [DefaultValue("1")]
        public string ValueText
        {
            get
            { return track.ValueText; }
            set
            {                
                track.ValueText = value;
                this.numBox.Text = value;
            }
        }
        
        /// <summary>
        /// The slider turns the fraction into its integer Value, and the box shows that integer,
        /// not the fraction.
        /// </summary>
        [Category("Custom"), Description(" 获取或设置当前值占总值的比例")]
        [DefaultValue(0)]
        public float Percent
        {
            get { return track.Percent;}
            set
            {
                track.Percent = value;
                this.numBox.Text = Value.ToString();
            }
        }

        /// <summary>
        /// Entering the mode puts the label at the right edge, the 35-wide box just left of it, and
        /// gives the slider the rest less 3 px. With width 228 and a label 11 wide: label.Left 217,
        /// box.Left 182, slider width 228-35-11-3=179.
        /// </summary>
        [Category("Custom"), Description(" 百分比显示还是普通模式显示；如果是百分比，则显示为x%，但Text属性获取的还是x值，此时Min，Max强制为0-100")]
        [DefaultValue(false)]
        public bool PercentMode
        {
            get { return mPercentMode; }
            set
            {
                if (value)
                {
                    this.numBox.Width = 35;
                    // The label is raised 1 px on entering the mode only, and lowered on leaving it.
                    if (!mPercentMode) this.label.Top -= 1;
                    this.label.Left = this.Width - this.label.Width;
                    this.numBox.Left = this.label.Left - this.numBox.Width;
                    this.track.Width = this.Width - this.numBox.Width - this.label.Width - 3;

                    this.label.Visible = true;
                    // The range is set through the Min and Max properties so that the box limits
                    // and text follow. Leaving the mode does not reset the range or the slider
                    // width.
                    this.Min = 0;
                    this.Max = 100;
                }
                else
                {
                    // The box goes back to width 41, flush with the right edge: 228-41 gives Left
                    // 187.
                    this.numBox.Width = 41;
                    if (mPercentMode) this.label.Top += 1;
                    this.numBox.Left = (this.Width - this.numBox.Width);
                    this.label.Visible = false;
                }

                mPercentMode = value;
            }
        }

        /// <summary>
        /// The label has no font of its own, so its auto-sized width follows this one. Re-applying
        /// PercentMode with its current value redoes the layout. Because the old and new flag are
        /// equal, the label's Top is not shifted again.
        /// </summary>
        public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
                this.track.Font = value;
                this.numBox.Font = value;
                this.PercentMode = this.mPercentMode;
            }
        }
     
        #endregion

        #region track num
        /// <summary>
        /// Raised with null event args, from both the slider handler and the box handler.
        /// </summary>
        [Category("Custom"), Description("滑动值改变后发生")]
        public event EventHandler TrackValueChaned;
        /// <summary>
        /// If writing the box text makes the box raise its own change event, numBox_TextValueChaned
        /// finds track.Value already equal and does nothing, so this event fires once per slider
        /// change.
        /// </summary>
        void track_TrackValueChaned(object sender, EventArgs e)
        {
            numBox.Text = Value.ToString();            

            if (this.TrackValueChaned != null)
                this.TrackValueChaned(this, null);
        }

        /// <summary>
        /// Convert.ToInt32 throws FormatException for text that is not an integer, such as an empty
        /// string.
        /// </summary>
        void numBox_TextValueChaned(object sender, EventArgs e)
        {
            int nValue = Convert.ToInt32(numBox.Text);
            // This comparison breaks the loop in which setting track.Value makes the slider write
            // the box text back. It also means the event fires only on a real change; typing "5"
            // when the value is 5 raises nothing.
            if (track.Value != nValue)
            {
                track.Value = nValue;
                if (this.TrackValueChaned != null)
                    this.TrackValueChaned(this, null);
            }
        }
        #endregion

        #region 

        protected override void OnEnabledChanged(EventArgs e)
        {
            // Only the percent label is recoloured here: greyed when disabled, and given the
            // box's colour (which ForeColor keeps in step) back when enabled again.
            label.ForeColor = Enabled ? numBox.ForeColor : DisableColor;
            base.OnEnabledChanged(e);
        }

        /// <summary>
        /// A system colour, so greyed text follows the Windows colour scheme.
        /// </summary>
        Color DisableColor { get { return SystemColors.ControlDark; } }       
        
        #endregion

        #region 资源清理

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The child controls are disposed by the base class through its Controls collection.
            // Only the components container is handled here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label = new System.Windows.Forms.Label();
            this.numBox = new zalsaTec.Controls.NumTextBox();
            this.track = new zalsaTec.Controls.oTrackBar3();
            this.SuspendLayout();
            // 
            // label
            // 
            this.label.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label.AutoSize = true;
            this.label.BackColor = System.Drawing.Color.Transparent;
            this.label.ForeColor = System.Drawing.Color.White;
            this.label.Location = new System.Drawing.Point(152, 4);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(11, 12);
            this.label.TabIndex = 2;
            this.label.Text = "%";
            this.label.Visible = false;
            // 
            // numBox
            // 
            this.numBox.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.numBox.BackColor = System.Drawing.Color.Black;
            this.numBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numBox.ForeColor = System.Drawing.Color.White;
            this.numBox.Location = new System.Drawing.Point(184, 0);
            this.numBox.Max = 100;
            this.numBox.Multiline = true;
            this.numBox.Name = "numBox";
            this.numBox.ShortcutsEnabled = false;
            this.numBox.Size = new System.Drawing.Size(41, 20);
            this.numBox.TabIndex = 1;
            this.numBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // track
            // 
            this.track.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.track.BackColor = System.Drawing.Color.Black;
            this.track.ForeColor = System.Drawing.SystemColors.ControlText;
            this.track.Location = new System.Drawing.Point(0, 0);
            this.track.MinimumSize = new System.Drawing.Size(100, 20);
            this.track.Name = "track";
            this.track.Percent = 0F;
            this.track.Size = new System.Drawing.Size(180, 21);
            this.track.TabIndex = 0;
            this.track.Text = "0";
            this.track.TextRefer = "0";
            this.track.ValueText = "0";
            // 
            // TrackEditBarEx3
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.label);
            this.Controls.Add(this.numBox);
            this.Controls.Add(this.track);
            this.Name = "TrackEditBarEx2";
            this.Size = new System.Drawing.Size(228, 21);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


    }
}
