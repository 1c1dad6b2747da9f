/*
 * Draws a ring of spokes around the control's centre and, while Active and visible, lights them up
 * one after another on a timer. Each timer tick advances _progress by one spoke and repaints, and
 * OnPaint fades each spoke by how far it lags behind _progress. Geometry properties only store
 * values and repaint, while StylePreset overwrites several of them at once. UpdateTimer, called
 * from Active and OnVisibleChanged, is what starts and stops the timer.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Valnotix.NewClient.Controls
{
    /// <summary>
    /// 忙碌指示（旋转的辐条圈）
    /// </summary>
    public class ValnotixBusy : Control
    {
        public enum StylePresets
        {
            MacOSX,
            Custom
        }

        /// <summary>
        /// Windows Forms timer, so Tick runs on the UI thread and can call Invalidate directly; it
        /// is disposed together with the control.
        /// </summary>
        private readonly Timer _timer = new Timer();
        private bool _active;
        private Color _color = Color.DarkGray;
        private int _innerCircleRadius = 8;
        private int _outerCircleRadius = 10;
        private int _numberSpoke = 10;
        private int _spokeThickness = 4;
        private int _progress;
        private StylePresets _stylePreset = StylePresets.Custom;

        public ValnotixBusy()
        {
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            _timer.Interval = 100;
            _timer.Tick += delegate
            {
                // Wraps at _numberSpoke, e.g. with 10 spokes the lit spoke runs 0, 1, ..., 9, 0;
                // _numberSpoke stays above zero because NumberSpoke ignores values below 1.
                _progress = (_progress + 1) % _numberSpoke;
                Invalidate();
            };
        }

        [Category("自定义属性"), Description("是否转动")]
        public bool Active
        {
            get { return _active; }
            set { _active = value; UpdateTimer(); }
        }

        [Category("自定义属性"), Description("辐条颜色")]
        public Color Color
        {
            get { return _color; }
            set { _color = value; Invalidate(); }
        }

        [Category("自定义属性"), Description("内圆半径")]
        public int InnerCircleRadius
        {
            get { return _innerCircleRadius; }
            set { _innerCircleRadius = value; Invalidate(); }
        }

        [Category("自定义属性"), Description("外圆半径")]
        public int OuterCircleRadius
        {
            get { return _outerCircleRadius; }
            set { _outerCircleRadius = value; Invalidate(); }
        }

        [Category("自定义属性"), Description("辐条数")]
        public int NumberSpoke
        {
            get { return _numberSpoke; }
            set
            {
                // Non-positive counts are ignored, but _progress is still reset to 0, so it is a
                // valid spoke index for whatever count is in force.
                if (value > 0)
                    _numberSpoke = value;
                _progress = 0;
                Invalidate();
            }
        }

        [Category("自定义属性"), Description("辐条粗细")]
        public int SpokeThickness
        {
            get { return _spokeThickness; }
            set { _spokeThickness = value; Invalidate(); }
        }

        [Category("自定义属性"), Description("转动间隔（毫秒）")]
        public int RotationSpeed
        {
            get { return _timer.Interval; }
            set
            {
                if (value > 0)
                    _timer.Interval = value;
            }
        }

        /// <summary>
        /// 预设样式，设置后覆盖半径、辐条数与粗细
        /// </summary>
        [Category("自定义属性"), Description("预设样式")]
        public StylePresets StylePreset
        {
            get { return _stylePreset; }
            set
            {
                _stylePreset = value;
                // Only MacOSX changes geometry; Custom keeps the values already set. NumberSpoke
                // goes through its setter so _progress is reset and the control repaints, while
                // the other fields are written directly.
                if (value == StylePresets.MacOSX)
                {
                    _innerCircleRadius = 5;
                    _outerCircleRadius = 11;
                    NumberSpoke = 12;
                    _spokeThickness = 2;
                }
            }
        }

        private void UpdateTimer()
        {
            // The timer runs only while the control is both active and visible, so a hidden
            // spinner does not keep repainting.
            _timer.Enabled = _active && this.Visible;
            Invalidate();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            UpdateTimer();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.HighQuality;
            PointF center = new PointF(this.Width / 2f, this.Height / 2f);
            for (int i = 0; i < _numberSpoke; i++)
            {
                // 当前辐条最深，往后逐渐变浅
                int age = (_progress - i + _numberSpoke) % _numberSpoke;
                // When active with 10 spokes, the current spoke (age 0) gets alpha 255, the one
                // before it (age 1) 235, and the one after it (age 9) 75. When inactive, every
                // spoke is drawn at a flat 60.
                int alpha = _active ? 255 - age * 200 / _numberSpoke : 60;
                // Spoke i sits at i/_numberSpoke of a full turn; because screen y points down,
                // rising angles go clockwise, so the lit spoke moves clockwise.
                double angle = 2 * Math.PI * i / _numberSpoke;
                float cos = (float)Math.Cos(angle), sin = (float)Math.Sin(angle);
                using (Pen p = new Pen(Color.FromArgb(alpha, _color), _spokeThickness))
                {
                    p.StartCap = LineCap.Round;
                    p.EndCap = LineCap.Round;
                    g.DrawLine(p, center.X + _innerCircleRadius * cos, center.Y + _innerCircleRadius * sin,
                        center.X + _outerCircleRadius * cos, center.Y + _outerCircleRadius * sin);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
