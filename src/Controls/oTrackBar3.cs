/*
 * A horizontal track bar that paints itself: a gradient bar between an optional round minus button
 * on the left and an optional plus button on the right, with a slider placed by Value within
 * Min..Max. Each layout rectangle is recomputed from Width and Height every time it is read, so no
 * layout is cached. The mouse handlers hit-test the cursor through CurrentButtonStatus and store a
 * status for each part, and the gradient color getters turn those statuses into the colors OnPaint
 * draws. Value changes go through the Value setter, which clamps to the range, repaints and raises
 * TrackValueChaned. Clicks step by one, bar clicks jump to the cursor, and slider drags map the
 * cursor X back to a value.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using zalsaTec.Utility;
using zalsaTec.Utility.Enum;

namespace zalsaTec.Controls
{
	[ToolboxBitmap(typeof(System.Windows.Forms.TrackBar))]
	[DefaultEvent("TrackValueChaned")]
	public class oTrackBar3 : ControlEx
	{
		/// <summary>
		/// Transparent back colors need SupportsTransparentBackColor, or WinForms rejects them when
		/// BackColor is set. UserPaint with double buffering lets OnPaint draw every part without
		/// flicker.
		/// </summary>
		public oTrackBar3()
		{
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			base.DoubleBuffered = true;
			SetStyle(ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);
			this.InitMembers();
		}

		/// <summary>
		/// Fields are set directly, so no Invalidate runs during construction; the values match the
		/// DefaultValue attributes. mTip is created here because the ForeColor and Font setters
		/// forward to it and would fail without it.
		/// </summary>
		private void InitMembers()
		{
			mLockBarColor = false;
			mShowPlusMinusButton = true;
			mShowCircleFrame = true;
			mBarColorLinear1 = Color.White;
			mBarColorLinear2 = Color.Black;
			mBarColorLinearAngle = -90;
			mBarColorLinearFocus = 0.5f;
			mBarColorLinearScale = 1.0f;
			mMinColorLinear1 = Color.White;
			mMinColorLinear2 = Color.Black;
			mMinColorLinearAngle = -90;
			mMinColorLinearFocus = 0.5f;
			mMinColorLinearScale = 1.0f;
			mPlusColorLinear1 = Color.White;
			mPlusColorLinear2 = Color.Black;
			mPlusColorLinearAngle = -90;
			mPlusColorLinearFocus = 0.5f;
			mPlusColorLinearScale = 1.0f;
			mSliderButtonColorLinear1 = Color.White;
			mSliderButtonColorLinear2 = Color.Black;
			mSliderButtonColorLinearAngle = -90;
			mSliderButtonColorLinearFocus = 0.5f;
			mSliderButtonColorLinearScale = 1.0f;
			mMin = 0;
			mMax = 10;
			mValue = 0;

			this.mTip = new ToolTipEx();
			this.ShowToolTip = true;
		}

		/// <summary>
		/// A 100 by 20 minimum keeps the derived sizes positive; at Height 20 the buttons are 19
		/// pixels across and SliderWidth is about 6.3.
		/// </summary>
		protected override void OnHandleCreated(EventArgs e)
		{
			base.MinimumSize = new System.Drawing.Size(100, 20);
			base.OnHandleCreated(e);
		}

		#region 属  性
		bool mLockBarColor;
		/// <summary>
		/// 是否锁定滚动条颜色；如果锁定，则使用BackColor属性指定的颜色;否则滚动条颜色BackColor的反色。
		/// </summary>
		[Category("Custom"), Description("是否锁定滚动条颜色；如果锁定，则使用BackColor属性指定的颜色;否则滚动条颜色BackColor的反色。"), DefaultValue(false)]
		public bool LockBarColor
		{
			get { return mLockBarColor; }
			set { mLockBarColor = value; Invalidate(); }
		}

		/// <summary>
		/// 是否显示三角按钮外圆框
		/// </summary>
		private bool mShowCircleFrame;
		[Category("Custom"), Description("是否显示三角按钮外圆框"), DefaultValue(true)]
		public bool ShowCircleFrame
		{
			get { return mShowCircleFrame; }
			set { mShowCircleFrame = value; Invalidate(); }
		}

		#region BackColor
		[Category("Custom"), Description("滚动条颜色"), DefaultValue(typeof(Color), "White")]
		public new Color BackColor
		{
			get { return base.BackColor; }
			set { base.BackColor = value; Invalidate(); }
		}
		#endregion

		/// <summary>
		/// 滑动条颜色
		/// </summary>
		Color BarColor
		{
			// The status color is White by default, Util.DisableColor when disabled, PaleVioletRed
			// on hover and Red when pressed. The minus and plus painters invert it for their sign
			// strokes.
			get { return GetColorFromStatus(BarStatus); }
		}

		/// <summary>
		/// 滑动条渐变颜色1
		/// </summary>
		Color mBarColorLinear1;
		[Category("Custom"), Description("滑动条渐变颜色1"), DefaultValue(typeof(Color), "White")]
		public Color BarColorLinear1
		{
			// The getter substitutes Util.DisableColor while the bar is disabled, but the setter
			// compares against the raw field, so a read can differ from the last value set.
			get { return GetLinearColor1FromStatus(mBarColorLinear1, BarStatus); }
			set
			{
				if (mBarColorLinear1 != value)
				{
					mBarColorLinear1 = value;
					Invalidate();
				}
			}
		}

		/// <summary>
		/// 滑动条渐变颜色2
		/// </summary>
		Color mBarColorLinear2;
		[Category("Custom"), Description("滑动条渐变颜色2"), DefaultValue(typeof(Color), "Black")]
		public Color BarColorLinear2
		{
			// Unlike the first gradient color, this one also shows the interaction state: hover
			// returns PaleVioletRed and press returns Red, whatever was stored.
			get { return GetLinearColor2FromStatus(mBarColorLinear2, BarStatus); }
			set
			{
				if (mBarColorLinear2 != value)
				{
					mBarColorLinear2 = value;
					Invalidate();
				}
			}
		}

		/// <summary>
		/// 滑动条渐变色角度
		/// </summary>
		private float mBarColorLinearAngle;
		/// <summary>
		/// Passed as the LinearGradientBrush angle in degrees; the default of -90 makes the
		/// gradient run vertically across the bar.
		/// </summary>
		[Category("Custom"), Description("滑动条渐变色角度"), DefaultValue(-90f)]
		public float BarColorLinearAngle
		{
			get { return mBarColorLinearAngle; }
			set
			{
				if (mBarColorLinearAngle != value)
				{
					mBarColorLinearAngle = value;
					Invalidate();
				}
			}
		}

		/// <summary>
		/// 滑动条渐变色焦点
		/// </summary>
		private float mBarColorLinearFocus;
		/// <summary>
		/// Given to SetBlendTriangularShape as the focus, the point from 0 to 1 where the second
		/// color peaks. With 0.5 the first color sits at both edges and the second in the middle.
		/// </summary>
		[Category("Custom"), Description("滑动条渐变色焦点"), DefaultValue(0.5f)]
		public float BarColorLinearFocus
		{
			get { return mBarColorLinearFocus; }
			set
			{
				if (mBarColorLinearFocus != value)
				{
					mBarColorLinearFocus = value;
					Invalidate();
				}
			}
		}
		/// <summary>
		/// 滑动条渐变色比例
		/// </summary>
		private float mBarColorLinearScale;
		/// <summary>
		/// The blend scale passed with the focus, from 0 to 1; it sets how much of the second color
		/// is reached at the focus, and 1 means all of it.
		/// </summary>
		[Category("Custom"), Description("滑动条渐变色比例"), DefaultValue(1f)]
		public float BarColorLinearScale
		{
			get { return mBarColorLinearScale; }
			set
			{
				if (mBarColorLinearScale != value)
				{
					mBarColorLinearScale = value;
					Invalidate();
				}
			}
		}

		/// <summary>
		/// 最小按钮颜色
		/// </summary>
		Color MinusColor
		{
			// Status color of the minus button, from the same mapping as the bar.
			get { return GetColorFromStatus(MinusStatus); }
		}

		/// <summary>
		/// 最小按钮渐变色1
		/// </summary>
		private Color mMinColorLinear1;
		[Category("Custom"), Description("最小按钮渐变色1"), DefaultValue(typeof(Color), "White")]
		public Color MinColorLinear1
		{
			// Minus button gradient start; as with the bar, only the disabled state replaces it.
			get { return GetLinearColor1FromStatus(mMinColorLinear1, MinusStatus); }
			set
			{
				if (mMinColorLinear1 != value)
				{
					mMinColorLinear1 = value;
					Invalidate();
				}
			}
		}

		/// <summary>
		/// 最小按钮渐变色2
		/// </summary>
		private Color mMinColorLinear2;
		[Category("Custom"), Description("最小按钮渐变色2"), DefaultValue(typeof(Color), "Black")]
		public Color MinColorLinear2
		{
			// Minus button gradient end; it shows the hover and pressed colors.
			get { return GetLinearColor2FromStatus(mMinColorLinear2, MinusStatus); }
			set
			{
				if (mMinColorLinear2 != value)
				{
					mMinColorLinear2 = value;
					Invalidate();
				}
			}
		}

		/// <summary>
		/// 最小按钮渐变色角度
		/// </summary>
		private float mMinColorLinearAngle;
		[Category("Custom"), Description("最小按钮渐变色角度"), DefaultValue(-90f)]
		public float MinColorLinearAngle
		{
			get { return mMinColorLinearAngle; }
			set
			{
				if (mMinColorLinearAngle != value)
				{
					mMinColorLinearAngle = value;
					Invalidate();
				}
			}
		}

		/// <summary>
		/// 最小按钮渐变色焦点
		/// </summary>
		private float mMinColorLinearFocus;
		[Category("Custom"), Description("最小按钮渐变色焦点"), DefaultValue(0.5f)]
		public float MinColorLinearFocus
		{
			get { return mMinColorLinearFocus; }
			set
			{
				if (mMinColorLinearFocus != value)
				{
					mMinColorLinearFocus = value;
					Invalidate();
				}
			}
		}
		/// <summary>
		/// 最小按钮渐变色比例
		/// </summary>
		private float mMinColorLinearScale;
		[Category("Custom"), Description("最小按钮渐变色比例"), DefaultValue(1f)]
		public float MinColorLinearScale
		{
			get { return mMinColorLinearScale; }
			set
			{
				if (mMinColorLinearScale != value)
				{
					mMinColorLinearScale = value;
					Invalidate();
				}
			}
		}

		/// <summary>
		/// 最大按钮颜色
		/// </summary>
		Color PlusColor
		{
			// Status color of the plus button; DrawPlusButton inverts it for the cross.
			get { return GetColorFromStatus(PlusStatus); }
		}

		/// <summary>
		/// 最大按钮渐变色1
		/// </summary>
		private Color mPlusColorLinear1;
		[Category("Custom"), Description("最大按钮渐变色1"), DefaultValue(typeof(Color), "White")]
		public Color PlusColorLinear1
		{
			get { return GetLinearColor1FromStatus(mPlusColorLinear1, PlusStatus); }
			set
			{
				if (mPlusColorLinear1 != value)
				{
					mPlusColorLinear1 = value;
					Invalidate();
				}
			}
		}

		/// <summary>
		/// 最大按钮渐变色2
		/// </summary>
		private Color mPlusColorLinear2;
		[Category("Custom"), Description("最大按钮渐变色2"), DefaultValue(typeof(Color), "Black")]
		public Color PlusColorLinear2
		{
			get { return GetLinearColor2FromStatus(mPlusColorLinear2, PlusStatus); }
			set
			{
				if (mPlusColorLinear2 != value)
				{
					mPlusColorLinear2 = value;
					Invalidate();
				}
			}
		}

		/// <summary>
		/// 最大按钮渐变色角度
		/// </summary>
		private float mPlusColorLinearAngle;
		[Category("Custom"), Description("最大按钮渐变色角度"), DefaultValue(-90f)]
		public float PlusColorLinearAngle
		{
			get { return mPlusColorLinearAngle; }
			set
			{
				if (mPlusColorLinearAngle != value)
				{
					mPlusColorLinearAngle = value;
					Invalidate();
				}
			}
		}

		/// <summary>
		/// 最大按钮渐变色焦点
		/// </summary>
		private float mPlusColorLinearFocus;
		[Category("Custom"), Description("最大按钮渐变色焦点"), DefaultValue(0.5f)]
		public float PlusColorLinearFocus
		{
			get { return mPlusColorLinearFocus; }
			set
			{
				if (mPlusColorLinearFocus != value)
				{
					mPlusColorLinearFocus = value;
					Invalidate();
				}
			}
		}
		/// <summary>
		/// 最大按钮渐变色比例
		/// </summary>
		private float mPlusColorLinearScale;
		[Category("Custom"), Description("最大按钮渐变色比例"), DefaultValue(1f)]
		public float PlusColorLinearScale
		{
			get { return mPlusColorLinearScale; }
			set
			{
				if (mPlusColorLinearScale != value)
				{
					mPlusColorLinearScale = value;
					Invalidate();
				}
			}
		}

		/// <summary>
		/// 滑动器颜色
		/// </summary>
		Color SliderColor
		{
			// Status color of the slider; the slider gradient getters apply the same state rules.
			get { return GetColorFromStatus(SliderStatus); }
		}

		/// <summary>
		/// 滑动器渐变颜色1
		/// </summary>
		Color mSliderButtonColorLinear1;
		[Category("Custom"), Description("滑动器渐变颜色1"), DefaultValue(typeof(Color), "White")]
		public Color SliderButtonColorLinear1
		{
			get { return GetLinearColor1FromStatus(mSliderButtonColorLinear1, SliderStatus); }
			set
			{
				if (mSliderButtonColorLinear1 != value)
				{
					mSliderButtonColorLinear1 = value;
					Invalidate();
				}
			}
		}

		/// <summary>
		/// 滑动器渐变颜色2
		/// </summary>
		Color mSliderButtonColorLinear2;
		[Category("Custom"), Description("滑动器渐变颜色2"), DefaultValue(typeof(Color), "Black")]
		public Color SliderButtonColorLinear2
		{
			get { return GetLinearColor2FromStatus(mSliderButtonColorLinear2, SliderStatus); }
			set
			{
				if (mSliderButtonColorLinear2 != value)
				{
					mSliderButtonColorLinear2 = value;
					Invalidate();
				}
			}
		}

		/// <summary>
		/// 滑动器渐变色角度
		/// </summary>
		private float mSliderButtonColorLinearAngle;
		[Category("Custom"), Description("滑动器渐变色角度"), DefaultValue(-90f)]
		public float SliderButtonColorLinearAngle
		{
			get { return mSliderButtonColorLinearAngle; }
			set
			{
				if (mSliderButtonColorLinearAngle != value)
				{
					mSliderButtonColorLinearAngle = value;
					Invalidate();
				}
			}
		}

		/// <summary>
		/// 滑动器渐变色焦点
		/// </summary>
		private float mSliderButtonColorLinearFocus;
		[Category("Custom"), Description("滑动器渐变色焦点"), DefaultValue(0.5f)]
		public float SliderButtonColorLinearFocus
		{
			get { return mSliderButtonColorLinearFocus; }
			set
			{
				if (mSliderButtonColorLinearFocus != value)
				{
					mSliderButtonColorLinearFocus = value;
					Invalidate();
				}
			}
		}
		/// <summary>
		/// 滑动器渐变色比例
		/// </summary>
		private float mSliderButtonColorLinearScale;
		[Category("Custom"), Description("滑动器渐变色比例"), DefaultValue(1f)]
		public float SliderButtonColorLinearScale
		{
			get { return mSliderButtonColorLinearScale; }
			set
			{
				if (mSliderButtonColorLinearScale != value)
				{
					mSliderButtonColorLinearScale = value;
					Invalidate();
				}
			}
		}

		#region ForeColor
		/// <summary>
		/// Setting ForeColor also colors the tooltip text, which relies on mTip existing since
		/// construction.
		/// </summary>
		[Category("Custom"), Description(" 前景色tool tip前景色"), DefaultValue(typeof(Color), "White")]
		public override Color ForeColor
		{
			get
			{
				return base.ForeColor;
			}

			set
			{
				base.ForeColor = value;
				mTip.ForeColor = value;
			}
		}
		#endregion

		/// <summary>
		/// 是否显示减小增加按钮
		/// </summary>
		private bool mShowPlusMinusButton;
		/// <summary>
		/// When false, MinusRectF and PlusRectF are empty, so the bar widens to almost the full
		/// width and the slider size falls back to Height - 1.
		/// </summary>
		[Category("Custom"), Description("是否显示减小增加按钮"), DefaultValue(true)]
		public bool ShowPlusMinusButton
		{
			get { return mShowPlusMinusButton; }
			set
			{
				mShowPlusMinusButton = value;
				Invalidate();
			}
		}

		/// <summary>
		/// 是否显示提示信息；如果为true，当鼠标停在滚动条时，将显示鼠标当前值，最大最小值
		/// </summary>
		[Category("Custom"), Description("是否显示提示信息；如果为true，当鼠标停在滚动条时，将显示鼠标当前值，最大最小值")]
		[DefaultValue(true)]
		public bool ShowToolTip { get; set; }

		/// <summary>
		/// 最小值
		/// </summary>
		private int mMin;
		/// <summary>
		/// Raising Min above the current value pulls mValue up through the field, not through
		/// Value, so TrackValueChaned is not raised. Max is not adjusted.
		/// </summary>
		[Category("Custom"), Description("获取或设置最小值"), DefaultValue(0)]
		public int Min { get { return mMin; } set { if (mMin != value) { mMin = value; if (mValue < value) mValue = value; Invalidate(); } } }
		/// <summary>
		/// 最大值
		/// </summary>
		private int mMax;
		/// <summary>
		/// Lowering Max below the current value pulls mValue down through the field, so no
		/// TrackValueChaned is raised.
		/// </summary>
		[Category("Custom"), Description("获取或设置最大值"), DefaultValue(10)]
		public int Max { get { return mMax; } set { if (mMax != value) { mMax = value; if (mValue > value) mValue = value; Invalidate(); } } }
		/// <summary>
		/// 当前值
		/// </summary>
		private int mValue;
		[Category("Custom"), Description("获取或设置当前值:int类型"), DefaultValue(0)]
		public int Value
		{
			get { return mValue; }
			// The value is clamped before the equality check, so setting 11 while the value is
			// already at a Max of 10 changes nothing. The event is raised with this as sender and
			// null event args.
			set
			{
				value = Math.Max(mMin, Math.Min(mMax, value));
				if (mValue != value)
				{
					mValue = value;
					Invalidate();
					if (TrackValueChaned != null)
					{
						TrackValueChaned(this, null);
					}
				}
			}
		}
		/// <summary>
		/// 获取或设置当前值文本
		/// </summary>
		[Category("Custom"), Description("获取或设置当前值:string类型"), DefaultValue("1")]
		public string ValueText
		{
			// Text that does not parse as an integer is ignored. Valid text goes through Value, so
			// "15" with Max 10 becomes 10 and raises the event once.
			get { return mValue.ToString(); }
			set
			{
				if (ValueText != value)
				{
					int val = 0;
					bool b = int.TryParse(value, out val);
					if (b)
					{
						Value = val;
					}
				}
			}
		}
		/// <summary>
		/// 当前值比例  当前值占总值的比例
		/// </summary>
		[Category("Custom"), Description(" 获取或设置当前值占总值的比例"), DefaultValue(0)]
		public float Percent
		{
			// Fraction of the range, 0 at Min and 1 at Max. For example, Min 0, Max 10 and Value 5
			// gives 0.5. When Min equals Max it is 0.
			get
			{
				if (mMax == mMin) return 0;
				float val = (mValue - mMin) * 1.0f / (mMax - mMin);
				return val;
			}
			// The product is truncated toward zero: with Min 0 and Max 10, 0.55 gives 5.5 and then
			// 5. Values outside 0..1 are then clamped by Value.
			set
			{
				if (Percent != value)
				{
					Value = (int)((mMax - mMin) * value) + mMin;
				}
			}
		}

		#region Font
		public override Font Font
		{
			get
			{
				return base.Font;
			}
			set
			{
				base.Font = value;
				mTip.Font = value;
			}
		}
		#endregion
		#endregion
		#region 事  件
		/// <summary>
		/// Raised only from the Value setter, and only when the clamped value differs from the
		/// current one.
		/// </summary>
		[Category("Custom"), Description("滑动值改变后发生")]
		public event EventHandler TrackValueChaned;
		#endregion
		#region 字  段
		private ToolTipEx mTip;
		#endregion
		#region 方  法

		#region 属性
		// 计算滑动器宽度
		float SliderWidth
		{
			// Both branches give a button diameter of Height - 1, so SliderWidth is a third of it.
			// At Height 31 the diameter is 30 and SliderWidth is 10.
			get
			{
				RectangleF rect = new System.Drawing.RectangleF(0, 0, 0, 0);

				if (this.ShowPlusMinusButton)
				{
					rect = this.MinusRectF;
				}
				else
				{
					rect.Width = rect.Height = Height - 1;
				}

				return rect.Width / 3;
			}
		}

		float ButtonGap
		{
			// Half a slider width plus 2 pixels, kept between each button and the bar. At Height
			// 31 this is 7.
			get
			{
				return SliderWidth / 2 + 2;
			}
		}
		float ButtonLineGap
		{
			get
			{
				return 2;
			}
		}

		// 减小按钮
		RectangleF MinusRectF
		{
			// A square at the origin, Height - 1 on a side, or an empty rectangle when the buttons
			// are hidden. The bar, plus button and slider rectangles are all derived from it.
			get
			{
				RectangleF rect = new System.Drawing.RectangleF(0, 0, 0, 0);

				if (mShowPlusMinusButton)
				{
					rect.Width = rect.Height = Height - 1;
				}

				return rect;
			}
		}
		private ButtonStatus MinusStatus { get; set; }

		// 滚动条
		RectangleF BarRectF
		{
			// At Width 200 and Height 31 with buttons shown: barHeight 6.2, X = 30 + 7 + 1 = 38, Y
			// = 12.4, Width = 200 - 60 - 14 - 1 = 125. With buttons hidden, X is 8 and Width is
			// 185.
			get
			{
				float w = Width;
				float h = Height;
				float barHeight = h * 0.2f;
				RectangleF rect = new RectangleF(MinusRectF.Width + this.ButtonGap + 1, h / 2 - barHeight / 2, w - MinusRectF.Width * 2 - this.ButtonGap * 2 - 1, barHeight);

				return rect;
			}
		}
		private ButtonStatus BarStatus { get; set; }

		// 增加按钮
		RectangleF PlusRectF
		{
			get
			{
				// The minus square moved to the right edge; when hidden it stays empty at the
				// origin.
				RectangleF rect = MinusRectF;
				if (mShowPlusMinusButton)
				{
					rect.X = Width - rect.Width;
				}

				return rect;
			}
		}
		private ButtonStatus PlusStatus { get; set; }

		/// <summary>
		/// 滑动器的有效滑动宽度
		/// </summary>
		float EffectiveSliderWidth
		{
			get
			{
				return BarRectF.Width;
			}
		}

		/// <summary>
		/// 滑动器区域
		/// </summary>
		RectangleF SliderRectF
		{
			// The slider is two thirds of SliderWidth wide, centered on the bar's left end, then
			// moved right by Percent times the bar width. At Percent 1 it is centered on the bar's
			// right end. Example with bar X 38, width 125, Height 31 and Percent 0.5: X = 38 -
			// 3.33 + 62.5 = 97.17. Offset also moves it down by 1, so it spans from y 1 to Height.
			get
			{
				float offset = 1;

				RectangleF rect = new System.Drawing.RectangleF(0, 0, 0, 0);

				if (this.ShowPlusMinusButton)
				{
					rect = this.MinusRectF;
				}
				else
				{
					rect.Width = rect.Height = Height - 1;
				}

				RectangleF sliderRect = rect;
				sliderRect.Width = this.SliderWidth * 2 / 3;
				sliderRect.X = this.BarRectF.X - sliderRect.Width / 2;

				float xpos = this.EffectiveSliderWidth * this.Percent;

				xpos = Math.Max(0, Math.Min(BarRectF.Width, xpos));
				sliderRect.Offset(xpos, sliderRect.Top + offset);

				return sliderRect;
			}
		}

		/// <summary>
		/// 滑动步进（移动多少距离将更改一个单位的值）
		/// </summary>
		float StepWidth
		{
			// Pixels per unit of value: a 125-pixel bar over the range 0 to 10 gives 12.5.
			get
			{
				return EffectiveSliderWidth / (mMax - mMin);
			}
		}
		private ButtonStatus SliderStatus { get; set; }

		// 当前按钮状态
		ButtonStatus CurrentButtonStatus
		{
			// Write-only. It hit-tests the current cursor position rather than any event location.
			// The tests run in order minus, plus, slider, bar, so the slider wins where it
			// overlaps the bar. The matching part gets the given status and every other part is
			// reset to Default. When disabled, every part becomes Dsiable regardless of the value
			// passed in. Only the disabled branch repaints, so callers invalidate.
			set
			{
				Point pt = PointToClient(System.Windows.Forms.Cursor.Position);

				if (Enabled)
				{
					if (MinusRectF.Contains(pt))
					{
						MinusStatus = value;
						BarStatus = SliderStatus = PlusStatus = ButtonStatus.Default;
					}
					else if (PlusRectF.Contains(pt))
					{
						PlusStatus = value;
						BarStatus = SliderStatus = MinusStatus = ButtonStatus.Default;
					}
					else if (SliderRectF.Contains(pt))
					{
						SliderStatus = value;
						BarStatus = PlusStatus = MinusStatus = ButtonStatus.Default;
					}
					else if (BarRectF.Contains(pt))
					{
						BarStatus = value;
						SliderStatus = ButtonStatus.Default;
						PlusStatus = MinusStatus = ButtonStatus.Default;
					}
					else
					{
						BarStatus = SliderStatus = PlusStatus = MinusStatus = ButtonStatus.Default;
					}
				}
				else
				{
					BarStatus = SliderStatus = PlusStatus = MinusStatus = ButtonStatus.Dsiable;
					Invalidate();
				}
			}
		}
		#endregion

		Color DefaultColor
		{
			get
			{
				return Color.White;
			}
		}

		// 鼠标值
		int MouseX { get; set; }
		/// <summary>
		/// The cursor X relative to the bar's left edge, scaled to the range and truncated, then
		/// clamped. With bar X 38, width 125 and range 0 to 10, a cursor at 100 gives w 62 and 620
		/// / 125 = 4.96, so the value is 4. Cursor positions left of the bar give Min.
		/// </summary>
		int MouseValue
		{
			get
			{
				int w = PointToClient(System.Windows.Forms.Cursor.Position).X - (int)BarRectF.X;
				int range = mMax - mMin;
				int value = (int)(w * range / EffectiveSliderWidth + mMin);
				value = Math.Min(mMax, Math.Max(mMin, value));
				return value;
			}
		}

		// 是否正在进行拖动
		bool Dragging { get; set; }
		/// <summary>
		/// The last position where the tooltip was shown; hover moves to the same point do not show
		/// it again.
		/// </summary>
		Point ToolTipPoint { get; set; }


		#region 绘图

		/// <summary>
		/// The slider is painted last so it sits on top of the bar.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

			DrawBar(e.Graphics, BarColor);
			DrawMinusButton(e.Graphics, MinusColor);
			DrawPlusButton(e.Graphics, PlusColor);
			DrawSliderButton(e.Graphics, SliderColor);
		}

		void DrawBar(Graphics g, Color c)
		{
			// The bar is skipped when it is narrower than the slider, for example when the control
			// is very narrow. The slider is still drawn.
			if (this.BarRectF.Width < this.SliderRectF.Width)
			{
				return;
			}
			RectangleF rect = BarRectF;
			// The getters return state-adjusted colors, so the brush reflects hover, press and
			// disabled. The brush is disposed once the fill is done.
			LinearGradientBrush LGB = new LinearGradientBrush(rect, this.BarColorLinear1, this.BarColorLinear2, this.BarColorLinearAngle);
			LGB.SetBlendTriangularShape(this.BarColorLinearFocus, this.BarColorLinearScale);
			Util.FillRectangle(g, BarRectF, rect.Height, LGB);
			LGB.Dispose();
			LGB = null;
		}

		void FillTriangle(Graphics g, Brush sb, RectangleF rect, bool positive)
		{
			System.Drawing.PointF[] pts = null;
			if (positive)
			{
				if (this.mShowCircleFrame)
				{
					PointF point1 = new PointF((rect.Left + rect.Right) / 2, rect.Top);

					float offset = (point1.X - rect.X) / 3;
					PointF point2 = new PointF(rect.Left + offset, rect.Top + 5 * offset);
					PointF point3 = new PointF(rect.Left + 5 * offset, rect.Top + 5 * offset);

					pts = new PointF[]{
						point1,
						point2,
						point3
					};
				}
				else
				{
					pts = new PointF[]{
						new PointF((rect.Left + rect.Right) / 2, rect.Top),
						new PointF(rect.Left, rect.Bottom),
						new PointF(rect.Right, rect.Bottom)
						};
				}
			}
			else
			{
				if (this.mShowCircleFrame)
				{
					PointF point1 = new PointF((rect.Left + rect.Right) / 2, rect.Bottom);

					float offset = (point1.X - rect.X) / 3;
					PointF point2 = new PointF(rect.Left + offset, rect.Bottom - 5 * offset);
					PointF point3 = new PointF(rect.Left + 5 * offset, rect.Bottom - 5 * offset);

					pts = new PointF[]{
						point1,
						point2,
						point3
					};
				}
				else
				{
					pts = new PointF[]{
						new PointF(rect.Left, rect.Top),
						new PointF(rect.Right, rect.Top),
						new PointF((rect.Left + rect.Right) / 2, rect.Bottom)
						};
				}

			}

			g.FillPolygon(sb, pts, System.Drawing.Drawing2D.FillMode.Winding);
		}

		void DrawMinusButton(Graphics g, Color c)
		{
			if (!this.mShowPlusMinusButton)
			{
				return;
			}
			RectangleF rectMinus = this.MinusRectF;
			// The minus circle is filled with its gradient. The pen width is half the bar height,
			// and the minus stroke runs horizontally through the circle's vertical center. At
			// Height 31 it runs from x 5 to x 26 at y 15.
			System.Drawing.Drawing2D.LinearGradientBrush LGBB = new System.Drawing.Drawing2D.LinearGradientBrush(rectMinus, this.MinColorLinear1, this.MinColorLinear2, MinColorLinearAngle);
			LGBB.SetBlendTriangularShape(MinColorLinearFocus, MinColorLinearScale);
			g.FillEllipse(LGBB, rectMinus);
			Pen p = new Pen(Util.InvertColor(c));
			p.Width = BarRectF.Height / 2;
			g.DrawLine(p, new PointF(rectMinus.X + 3 + this.ButtonLineGap, rectMinus.Height / 2), new PointF(rectMinus.Width - 2 - this.ButtonLineGap, rectMinus.Height / 2));
			p.Dispose();
			p = null;
			LGBB.Dispose();
			LGBB = null;
		}

		void DrawPlusButton(Graphics g, Color c)
		{
			if (!mShowPlusMinusButton)
			{
				return;
			}

			RectangleF rectPlus = this.PlusRectF;
			// The plus button draws the same horizontal stroke, measured from the right edge, and
			// a vertical stroke through the circle's center column. At Height 31 the vertical
			// stroke runs from y 5 to y 26.
			System.Drawing.Drawing2D.LinearGradientBrush LGBP = new System.Drawing.Drawing2D.LinearGradientBrush(rectPlus, this.PlusColorLinear1, this.PlusColorLinear2, PlusColorLinearAngle);
			LGBP.SetBlendTriangularShape(PlusColorLinearFocus, PlusColorLinearScale);

			g.FillEllipse(LGBP, rectPlus);
			Pen p = new Pen(Util.InvertColor(c));
			p.Width = BarRectF.Height / 2;
			g.DrawLine(p, new PointF(rectPlus.X + 3 + this.ButtonLineGap, rectPlus.Height / 2), new PointF(Width - 2 - this.ButtonLineGap, rectPlus.Height / 2));
			g.DrawLine(p, new PointF(Width - rectPlus.Width / 2, rectPlus.Y + 3 + this.ButtonLineGap), new PointF(Width - rectPlus.Width / 2, rectPlus.Height - 2 - this.ButtonLineGap));
			p.Dispose();
			p = null;
			LGBP.Dispose();
			LGBP = null;
		}

		void DrawSliderButton(Graphics g, Color c)
		{
			// The slider is always drawn, even when the bar is skipped for being too narrow.
			RectangleF rectSlider = this.SliderRectF;
			System.Drawing.Drawing2D.LinearGradientBrush LGBS = new System.Drawing.Drawing2D.LinearGradientBrush(rectSlider, this.SliderButtonColorLinear1, this.SliderButtonColorLinear2, SliderButtonColorLinearAngle);
			LGBS.SetBlendTriangularShape(SliderButtonColorLinearFocus, SliderButtonColorLinearScale);
			Util.FillRectangle(g, rectSlider, rectSlider.Height, LGBS);
			LGBS.Dispose();
			LGBS = null;
		}
		#endregion

		// 获取颜色
		Color GetColorFromStatus(ButtonStatus status)
		{
			// Used for the bar, buttons and slider alike. Any status not listed keeps White.
			Color clr = DefaultColor;
			switch (status)
			{
				case ButtonStatus.Default:
					clr = DefaultColor;
					break;
				case ButtonStatus.Dsiable:
					clr = Util.DisableColor;
					break;
				case ButtonStatus.Over:
					clr = Color.PaleVioletRed;
					break;
				case ButtonStatus.Selected_Down:
					clr = Color.Red;
					break;
			}

			return clr;
		}

		/// <summary>
		/// Only the disabled state replaces the start color. On hover the gradient therefore runs
		/// from the stored first color to PaleVioletRed.
		/// </summary>
		Color GetLinearColor1FromStatus(Color defaultColor, ButtonStatus status)
		{
			Color clr = defaultColor;
			switch (status)
			{
				case ButtonStatus.Default:
					break;
				case ButtonStatus.Dsiable:
					clr = Util.DisableColor;
					break;
				case ButtonStatus.Over:
					break;
				case ButtonStatus.Selected_Down:
					break;
			}

			return clr;
		}
		Color GetLinearColor2FromStatus(Color defaultColor, ButtonStatus status)
		{
			Color clr = defaultColor;
			switch (status)
			{
				case ButtonStatus.Default:
					break;
				case ButtonStatus.Dsiable:
					clr = Util.DisableColor;
					break;
				case ButtonStatus.Over:
					clr = Color.PaleVioletRed;
					break;
				case ButtonStatus.Selected_Down:
					clr = Color.Red;
					break;
			}

			return clr;
		}
		#region 鼠标交互
		/// <summary>
		/// Entering marks the part under the cursor as Over so it repaints highlighted.
		/// </summary>
		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);
			CurrentButtonStatus = ButtonStatus.Over;
			Invalidate();
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);

			// A drag move with an unchanged X is ignored, not taken for a hover.
			if (Dragging && MouseX != e.X)
			{
				SliderStatus = ButtonStatus.Selected_Down;
				// This is the cursor's distance from a point SliderWidth / 2 right of the slider's
				// left edge. The value is only moved when that distance exceeds half a step, for
				// example 6.25 pixels with a 12.5 step.
				float dist = e.X - this.SliderRectF.X - SliderWidth / 2;
				float step = StepWidth;

				if (Math.Abs(dist) > step / 2)
				{
					Value = MouseValue;
				}

				MouseX = e.X;
			}
			else if (!Dragging)
			{
				// Hover status is recomputed on every move, so the highlight follows the cursor
				// from part to part.
				CurrentButtonStatus = ButtonStatus.Over;

				if (BarRectF.Contains(e.Location))
				{
					int x = e.X;
					// The tooltip is placed 30 pixels below the cursor so it does not cover the
					// bar.
					int y = e.Y + 30;
					if ((ToolTipPoint.X != x || ToolTipPoint.Y != y) && ShowToolTip)
					{
						int val = MouseValue;
						ShowToolTipText(val.ToString(), x, y);
						ToolTipPoint = new System.Drawing.Point(x, y);
					}
				}
				else
				{
					// Leaving the bar area hides the tooltip without clearing ToolTipPoint.
					mTip.Active = false;
				}

				Invalidate();
			}
		}

		/// <summary>
		/// Shows text such as "0 ← 4 → 10", that is Min, the hovered value and Max.
		/// </summary>
		void ShowToolTipText(string val, int x, int y)
		{
			mTip.Active = true;
			StringBuilder text = new StringBuilder(100);
			text.AppendFormat("{0} ← {1} → {2}", mMin, val, mMax);
			mTip.Text = text.ToString();
			mTip.Show(text.ToString(), this, x, y);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);

			// Only the left button interacts; other buttons just pass to the base handler.
			if (e.Button != System.Windows.Forms.MouseButtons.Left)
				return;

			this.Focus();

			// The tooltip is hidden before the press status is computed, so it does not linger
			// during a click or drag.
			mTip.Active = false;
			CurrentButtonStatus = ButtonStatus.Selected_Down;
			MouseX = e.X;

			if (MinusRectF.Contains(e.Location))
			{
				// The plus and minus buttons step by one. Value clamps the result, so pressing at
				// a bound changes nothing and raises no event.
				Value -= 1;
			}
			else if (PlusRectF.Contains(e.Location))
			{
				Value += 1;
			}
			else if (SliderRectF.Contains(e.Location))
			{
				// Dragging starts only when the press lands on the slider. A press elsewhere on
				// the bar jumps to MouseValue and does not start a drag.
				Dragging = true;
			}
			else if (BarRectF.Contains(e.Location))
			{
				Value = MouseValue;
			}
			else
			{
				// A press outside every part only repaints to show the status set above.
				Invalidate();
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (e.Button != System.Windows.Forms.MouseButtons.Left)
				return;

			// Only a left release ends the drag. The status is then recomputed as Over for
			// whatever part is under the cursor.
			Dragging = false;
			CurrentButtonStatus = ButtonStatus.Over;
			Invalidate();
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);

			// Leaving hides the tooltip and resets every part to Default, or to Dsiable if the
			// control is disabled.
			mTip.Active = false;
			CurrentButtonStatus = ButtonStatus.Default;
			Invalidate();
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			// Disabling sets every part to Dsiable, so all gradient getters return
			// Util.DisableColor. Re-enabling resets the part under the cursor to Default and the
			// rest to Default too.
			CurrentButtonStatus = Enabled ? ButtonStatus.Default : ButtonStatus.Dsiable;
			Invalidate();
		}
		#endregion

		#endregion
	}
}
