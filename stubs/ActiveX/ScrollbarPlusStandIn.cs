/*
 * Stand-in for the ScrollbarPlus control (class id cd6217f2-...), hosted by
 * AxScrollbarPlusCtl.AxScrollbarPlus. It is a vertical ScrollBar: Value runs from Min to Max (Max
 * included, however large LargeChange is), SmallChange and LargeChange are the steps. Events go to
 * the advised __ScrollbarPlus sink: Scroll while the thumb is dragged, Change after any other
 * change of Value, whether made by the user or set by code. Settings that change nothing here are
 * stored and returned; the other members that nothing in the project calls throw
 * NotSupportedException.
 */
namespace StandIns
{
    using System;
    using System.Windows.Forms;
    using ScrollbarPlusCtl;

    public class ScrollbarPlusStandIn : Control, _ScrollbarPlus, IEventSource
    {
        private __ScrollbarPlus sink;

        private VScrollBar bar = new VScrollBar();

        private int min = 0;
        private int max = 100;
        private int smallChange = 1;
        private int largeChange = 10;
        private int value = 0;

        /// <summary>
        /// Set while the bar is brought in line with the values above, so that its own events
        /// are not taken for the user's.
        /// </summary>
        private bool applying = false;

        private bool redraw = true, silentErrors, useVisualStyles;
        private VBRUN.MousePointerConstants mousePointer;
        private stdole.StdPicture mouseIcon;
        private CSLSBAppearanceConstants appearance = CSLSBAppearanceConstants.sbaTraditional;
        private CSLSBOrientationConstants orientation = CSLSBOrientationConstants.sboVertical;

        public ScrollbarPlusStandIn()
        {
            bar.Dock = DockStyle.Fill;
            bar.Scroll += new ScrollEventHandler(bar_Scroll);
            this.Controls.Add(bar);
            Apply();
        }

        public void Advise(object sink)
        {
            this.sink = (__ScrollbarPlus)sink;
        }

        public void Unadvise(object sink)
        {
            this.sink = null;
        }

        /// <summary>
        /// A ScrollBar's Value stops at Maximum - LargeChange + 1, so Maximum is set that much
        /// above Max for the thumb to reach Max.
        /// </summary>
        private void Apply()
        {
            applying = true;
            try
            {
                bar.Minimum = min;
                bar.Maximum = Math.Max(min, max) + largeChange - 1;
                bar.SmallChange = smallChange;
                bar.LargeChange = largeChange;
                bar.Value = value;
            }
            finally
            {
                applying = false;
            }
        }

        /// <summary>
        /// Brings Value into Min..Max and raises Change when it is no longer old.
        /// </summary>
        private void SetRange(int old)
        {
            value = Math.Min(Math.Max(value, min), Math.Max(min, max));
            Apply();
            if (value != old && sink != null)
            {
                sink.Change(value);
            }
        }

        private void bar_Scroll(object sender, ScrollEventArgs e)
        {
            if (applying || e.Type == ScrollEventType.EndScroll)
            {
                return;
            }
            int old = value;
            value = Math.Min(e.NewValue, Math.Max(min, max));
            if (sink == null)
            {
                return;
            }
            if (e.Type == ScrollEventType.ThumbTrack)
            {
                sink.Scroll(value);
            }
            else if (value != old || e.Type == ScrollEventType.ThumbPosition)
            {
                sink.Change(value);
            }
        }

        #region _ScrollbarPlus

        public bool Redraw
        {
            get { return redraw; }
            set { redraw = value; }
        }

        public bool SilentErrors
        {
            get { return silentErrors; }
            set { silentErrors = value; }
        }

        public bool UseVisualStyles
        {
            get { return useVisualStyles; }
            set { useVisualStyles = value; }
        }

        public int hDC
        {
            get { throw new NotSupportedException(); }
        }

        public int hWnd
        {
            get { throw new NotSupportedException(); }
        }

        public VBRUN.MousePointerConstants MousePointer
        {
            get { return mousePointer; }
            set { mousePointer = value; }
        }

        public stdole.StdPicture MouseIcon
        {
            get { return mouseIcon; }
            set { mouseIcon = value; }
        }

        public CSLSBAppearanceConstants Appearance
        {
            get { return appearance; }
            set { appearance = value; }
        }

        public int LargeChange
        {
            get { return largeChange; }
            set
            {
                largeChange = value;
                Apply();
            }
        }

        public int SmallChange
        {
            get { return smallChange; }
            set
            {
                smallChange = value;
                Apply();
            }
        }

        public int Value
        {
            get { return this.value; }
            set { SetValue(value); }
        }

        public int Max
        {
            get { return max; }
            set
            {
                max = value;
                SetRange(this.value);
            }
        }

        public int Min
        {
            get { return min; }
            set
            {
                min = value;
                SetRange(this.value);
            }
        }

        public CSLSBOrientationConstants Orientation
        {
            get { return orientation; }
            set { orientation = value; }
        }

        public void About()
        {
            throw new NotSupportedException();
        }

        public void Increment(CSLSBIncrementConstants Increment, int Custom)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Values outside Min..Max are brought to the nearer end.
        /// </summary>
        public void SetValue(int Value)
        {
            int old = value;
            value = Value;
            SetRange(old);
        }

        public CSLSBHitTestConstants GetMouseHitTest()
        {
            throw new NotSupportedException();
        }

        public CSLSBHitTestConstants HitTest(int x, int y)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
