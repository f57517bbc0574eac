// Stand-in for the SlideDialog library (a form that slides out beside its owner window):
// only the members the watermark manager and the main window use.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SlideDialog
{
    /// <summary>
    /// A tool form kept beside its owner: Slide() shows it against the owner's
    /// left edge (right edge when that side has more room; kept on screen) growing by pfStep per
    /// tick, or hides it again. It follows the owner when the owner moves or resizes.
    /// </summary>
    public class SlideDialog : Form
    {
        private readonly Form _oSlideOwner;
        private readonly Timer _oTimer;
        private float _fStep;
        private float _fRatio;
        private bool _bExpand;
        private int _iFullWidth;
        private bool _bOnRight;

        public SlideDialog() : this(null, 0f)
        {
        }

        public SlideDialog(Form poOwner, float pfStep)
        {
            _oSlideOwner = poOwner;
            _fStep = pfStep;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            _oTimer = new Timer { Interval = 15 };
            _oTimer.Tick += Timer_Tick;
            if (poOwner != null)
            {
                Owner = poOwner;
                poOwner.Move += Owner_MoveOrResize;
                poOwner.Resize += Owner_MoveOrResize;
            }
        }

        /// <summary>True while the form is slid out (shown).</summary>
        public bool IsExpanded
        {
            get { return _bExpand; }
        }

        /// <summary>Shows the form beside its owner when hidden, hides it when shown.</summary>
        public void Slide()
        {
            if (!_bExpand)
            {
                _bExpand = true;
                if (_iFullWidth <= 0)
                    _iFullWidth = Width;
                _fRatio = Increment();
                if (_oSlideOwner != null)
                {
                    Rectangle screen = Screen.FromControl(_oSlideOwner).WorkingArea;
                    int roomLeft = _oSlideOwner.Left - screen.Left;
                    int roomRight = screen.Right - _oSlideOwner.Right;
                    _bOnRight = roomLeft < _iFullWidth && roomRight > roomLeft;
                }
                PlaceBesideOwner();
                Show();
                if (_fRatio < 1f)
                    _oTimer.Start();
            }
            else
            {
                _bExpand = false;
                _oTimer.Stop();
                _iFullWidth = Width;
                Hide();
            }
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            _fRatio += Increment();
            if (_fRatio >= 1f)
            {
                _fRatio = 1f;
                _oTimer.Stop();
            }
            PlaceBesideOwner();
        }

        /// <summary>pfStep below 1 is a share of the width per tick, from 1 up pixels per tick.</summary>
        private float Increment()
        {
            if (_fStep <= 0f || _iFullWidth <= 0)
                return 1f;
            return _fStep < 1f ? _fStep : Math.Min(1f, _fStep / _iFullWidth);
        }

        private void Owner_MoveOrResize(object sender, EventArgs e)
        {
            if (_bExpand && _oSlideOwner.WindowState != FormWindowState.Minimized)
            {
                if (!_oTimer.Enabled)
                    _iFullWidth = Width;
                PlaceBesideOwner();
            }
        }

        private void PlaceBesideOwner()
        {
            if (_oSlideOwner == null)
                return;
            int width = Math.Max(1, (int)(_iFullWidth * _fRatio));
            Rectangle screen = Screen.FromControl(_oSlideOwner).WorkingArea;
            int left = _bOnRight ? Math.Min(_oSlideOwner.Right, screen.Right - width) : Math.Max(screen.Left, _oSlideOwner.Left - width);
            Bounds = new Rectangle(left, _oSlideOwner.Top, width, _oSlideOwner.Height);
        }

        /// <summary>The user's close only slides the form in; the owner keeps the instance.</summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing && _oSlideOwner != null && !_oSlideOwner.Disposing)
            {
                e.Cancel = true;
                if (_bExpand)
                    Slide();
            }
            base.OnFormClosing(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _oTimer.Dispose();
                if (_oSlideOwner != null)
                {
                    _oSlideOwner.Move -= Owner_MoveOrResize;
                    _oSlideOwner.Resize -= Owner_MoveOrResize;
                }
            }
            base.Dispose(disposing);
        }
    }
}
