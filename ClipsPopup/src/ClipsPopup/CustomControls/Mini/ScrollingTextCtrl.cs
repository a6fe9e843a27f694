/*
 * Scrolls a line of text leftward across the control by one pixel per repaint, with a 50 ms timer
 * invalidating it about 20 times a second. LoadInfoItem sets the text, flags it for measuring and
 * holds the tick timer for three seconds through timerDelayOne. OnPaint then measures, draws and
 * advances positions kept in fields between paints. In StreamLR two copies leapfrog each other; in
 * StreamStopRestartLR one copy scrolls, snaps back and waits a second through timerDelayTwo.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.Drawing.Drawing2D;

namespace ClipsPopup.CustomControls.Mini {
    public class ScrollingTextCtrl : Control
    {        
        #region ** new code to support scrolling text controller ***
        
        public enum ScrollViewType
        {
            StreamLR=0,
            StreamStopRestartLR=1
        }
            
        private Color m_Color1 = Color.Black;
        private Color m_Color2 = Color.Black;
        private Font m_MyFont = new Font("Arial",9);

        private System.Windows.Forms.Timer Timer;
        private System.Windows.Forms.Timer timerDelayOne;
        private System.Windows.Forms.Timer timerDelayTwo;

        protected string sScrollText = "";
        protected int iScrollTextWidth = 0;
        protected int iScrollTextDoubleWidth = 0;
        protected int shiftCount = 61;
        protected int indexInfoList = 0;

        /// <summary>
        /// Never drawn: scrollTextLengthRecal starts true, so the first paint sets pointerA to 0.
        /// </summary>
        private int pointerA = -1000000;
        private string scrollTextA = string.Empty;
        private int scrollTextLengthA = 0;

        private int pointerB = -1000000;
        private string scrollTextB = string.Empty;
        private int scrollTextLengthB = 0;
        
        private int scrollCount = 3;
        private int scrollCounter = 0;

        /// <summary>
        /// Only LoadInfoItem sets this; changing the font or ScrollView keeps the old measured
        /// widths until the next load.
        /// </summary>
        private bool scrollTextLengthRecal = true;

        private string[] InfoList = {"","",""};

        private ScrollViewType scrollView = ScrollViewType.StreamStopRestartLR;

        public Font ScrollFont
        {
            set { this.m_MyFont = value;}
        }

        public int ScrollCount 
        {
            get{ return this.scrollCount;}
            set{ 
                this.scrollCount = value;                
            }
        }

        public ScrollViewType ScrollView
        { 
            get{ return scrollView; }
            set{ scrollView = value; }
        }

        public Color ScrollingTextColor1
        {
            get { return m_Color1; }
            set { m_Color1 = value;
            Invalidate();
            }
        }

        public Color ScrollingTextColor2
        {
            get { return m_Color2; }
            set { m_Color2 = value;
            Invalidate();
            }
        }

        public Font ScrollingTextFont
        {
            get { return m_MyFont; }
            set { m_MyFont = value; }
        }
        
        /// <summary>
        /// The tick timer is enabled from construction, so repaints run before any text is loaded;
        /// double buffering keeps these frequent repaints from flickering.
        /// </summary>
        public ScrollingTextCtrl() {
            Timer = new Timer();
            Timer.Interval = 50;
            this.Timer.Enabled = true;
            Timer.Tick += new EventHandler(Animate);

            timerDelayOne = new Timer();
            timerDelayOne.Interval = 3000;
            timerDelayOne.Enabled = false;
            timerDelayOne.Tick += new EventHandler(timerDelayOne_Tick);

            timerDelayTwo = new Timer();
            timerDelayTwo.Interval = 1000;
            timerDelayTwo.Enabled = false;
            timerDelayTwo.Tick += new EventHandler(timerDelayTwo_Tick);

            SetStyle(ControlStyles.DoubleBuffer |
                ControlStyles.AllPaintingInWmPaint | 
                ControlStyles.UserPaint, true);
        }

        /// <summary>
        /// ScrollStop only disables the tick timer; a pending delay-timer tick still re-enables it.
        /// </summary>
        public void ScrollStop(){   this.Timer.Enabled = false;}
        public void ScrollStart() { this.Timer.Enabled = true;}

        protected override void Dispose(bool disposing) {
            if (disposing) {
                this.Timer.Dispose();
                this.timerDelayOne.Dispose();
                this.timerDelayTwo.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Stopping the tick timer and starting timerDelayOne keeps the new text at its start for
        /// three seconds; Invalidate gives the paint that measures it.
        /// </summary>
        public void LoadInfoItem(string info) {
            this.scrollTextA = info;
            this.scrollTextB = info;
            this.scrollTextLengthRecal = true;
            this.scrollCounter = 0;
            this.Timer.Enabled = false;
            this.timerDelayOne.Enabled = true;
            this.Invalidate();
        }

        private void Animate(Object sender, EventArgs e) {
    
            if (this.sScrollText == null) {
                this.sScrollText = this.Text;
            }
            Invalidate();
        }

        /// <summary>
        /// Both delay timers act once: each restarts the tick timer, then disables itself.
        /// </summary>
        private void timerDelayOne_Tick(Object sender,EventArgs e) {
            this.Timer.Enabled = true;
            this.timerDelayOne.Enabled = false;
        }

        private void timerDelayTwo_Tick(Object sender, EventArgs e) {
            this.Timer.Enabled = true;
            this.timerDelayTwo.Enabled = false;
        }
                
        protected override void OnPaint(PaintEventArgs pe) {

            // With both colours left at black the gradient draws plain black text.
            System.Drawing.Brush brush1 = new LinearGradientBrush(this.ClientRectangle, m_Color1, m_Color2, 10.0f);
            if (scrollView == ScrollViewType.StreamLR)
            {                
                if (scrollTextLengthRecal)
                {                    
                    pointerA = 0;
                    scrollTextLengthA = Convert.ToInt32(pe.Graphics.MeasureString(scrollTextA,this.m_MyFont).Width);
                    // B starts 8 pixels after A's end so the copies read as one repeating line.
                    pointerB = pointerA + scrollTextLengthA + 8;
                    scrollTextLengthB = Convert.ToInt32(pe.Graphics.MeasureString(scrollTextB, this.m_MyFont).Width);
                    
                    scrollTextLengthRecal = false;
                }
                
                pe.Graphics.DrawString(scrollTextA, m_MyFont, brush1, pointerA, 0);
                pe.Graphics.DrawString(scrollTextB, m_MyFont, brush1, pointerB, 0);

                // A copy fully past the left edge is placed 8 pixels after the other's end.
                // Example: both 100 px, Width 200: A 0, B 108; after 100 ticks A is -100, B 8, so
                // A jumps to 116.
                if (pointerA <= -scrollTextLengthA)
                {                   
                    pointerA = pointerB + scrollTextLengthB + 8;
                }
                else
                {
                    pointerA--;                    
                }

                if (pointerB <= -scrollTextLengthB)
                {
                    pointerB = pointerA + scrollTextLengthA + 8;
                }
                else
                {
                    pointerB--;
                }
            }
            else if (scrollView == ScrollViewType.StreamStopRestartLR)
            {
                if (scrollTextLengthRecal)
                {
                    pointerA = 0;
                    scrollTextLengthA = Convert.ToInt32(pe.Graphics.MeasureString(scrollTextA, this.m_MyFont).Width);
                    scrollTextLengthRecal = false;
                }

                pe.Graphics.DrawString(scrollTextA, m_MyFont, brush1, pointerA, 0);

                // The counter grows once per completed pass, so after ScrollCount passes the
                // paint at position 0 turns the tick timer off without rescheduling; a
                // negative ScrollCount never beats the zero counter, with the same result.
                if (scrollCount >= 0 && pointerA <= -scrollTextLengthA+this.Width)
                {
                    scrollCounter++;
                }

                if (pointerA == 0) {
                    Timer.Enabled = false;
                    if (scrollCounter < scrollCount)
                    {                        
                        timerDelayTwo.Enabled = true;
                    }
                }

                // True once the text's right end is at or inside the right edge. Text narrower
                // than the control meets this at 0 and never moves; 300 px text in a 200 px
                // control moves 100 px, then restarts.
                if (pointerA <= -scrollTextLengthA+this.Width)
                {   
                    pointerA = 0;                    
                    Timer.Enabled = false;
                    timerDelayTwo.Enabled = true;
                }
                else
                {
                    pointerA--;
                }      
            }
            base.OnPaint(pe);
            brush1.Dispose();
        }
        #endregion
    }
}
