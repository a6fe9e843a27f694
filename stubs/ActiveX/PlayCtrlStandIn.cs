/*
 * Stand-in for the LEADTOOLS multimedia play control (LTMMLib ltmmPlayCtrl), hosted by
 * AxLTMMLib.AxltmmPlayCtrl. It decodes nothing and shows a plain area: it keeps the player's
 * state (0 no source, 1 stopped or ended, 2 paused, 3 running) and a clock that moves the position
 * while running. Duration is read with ffprobe and GetStillPicture grabs the frame at the position
 * with ffmpeg. Events go to the advised _IltmmPlayCtrlEvents sink: StateChanged on every change of
 * state, TrackingPositionChanged as the position moves, Click on a click in the view.
 */
namespace StandIns
{
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Windows.Forms;

    public class PlayCtrlStandIn : Control, LTMMLib.IltmmPlayCtrl, IEventSource
    {
        private LTMMLib._IltmmPlayCtrlEvents sink;

        private int state = 0;

        private string sourceFile = null;

        private bool autoStart = true;

        private int playCount = 1;

        private double duration = 0;

        private int volume = 0;

        private bool mute = false;

        /// <summary>
        /// Position in seconds when the clock last started or was set; while running the position
        /// is this plus the clock's elapsed time.
        /// </summary>
        private double startPosition = 0;

        private Stopwatch clock = new Stopwatch();

        private Timer ticker = new Timer();

        public PlayCtrlStandIn()
        {
            ticker.Interval = 100;
            ticker.Tick += new EventHandler(ticker_Tick);
        }

        public void Advise(object sink)
        {
            this.sink = (LTMMLib._IltmmPlayCtrlEvents)sink;
        }

        public void Unadvise(object sink)
        {
            this.sink = null;
        }

        public bool AutoStart
        {
            get { return autoStart; }
            set { autoStart = value; }
        }

        public int State
        {
            get { return state; }
        }

        public double CurrentPosition
        {
            get { return Math.Min(startPosition + clock.Elapsed.TotalSeconds, duration); }
        }

        public int CurrentTrackingPosition
        {
            get { return (duration > 0) ? (int)(CurrentPosition * 10000 / duration) : 0; }
            set
            {
                if (state == 0)
                {
                    return;
                }
                startPosition = duration * Math.Max(0, Math.Min(value, 10000)) / 10000.0;
                if (clock.IsRunning)
                {
                    clock.Restart();
                }
                else
                {
                    clock.Reset();
                }
                RaiseTrackingPositionChanged();
            }
        }

        public double Duration
        {
            get { return duration; }
        }

        public bool Mute
        {
            get { return mute; }
            set { mute = value; }
        }

        public int PlayCount
        {
            get { return playCount; }
            set { playCount = value; }
        }

        /// <summary>
        /// Loads a clip: state 1, then 3 at once when AutoStart is set. A file that does not exist
        /// throws and leaves the player as it was.
        /// </summary>
        public string SourceFile
        {
            get { return sourceFile; }
            set
            {
                if (value == null || value.Length == 0)
                {
                    ResetSource();
                    return;
                }
                if (!File.Exists(value))
                {
                    throw new FileNotFoundException("The source file does not exist.", value);
                }
                // The clip loaded before is closed first, so each load reports state 1 (callers
                // count that report once per load).
                StopClock(0);
                SetState(0);
                sourceFile = value;
                duration = ReadDuration(RealPath(value));
                SetState(1);
                if (autoStart)
                {
                    Run();
                }
            }
        }

        /// <summary>
        /// Stored only: nothing is heard. 0 is full volume, lower values (to -3000 here) softer.
        /// </summary>
        public int Volume
        {
            get { return volume; }
            set { volume = value; }
        }

        /// <summary>
        /// The frame at the current position as an Image, or null without a source or when ffmpeg
        /// gives none within timeout milliseconds.
        /// </summary>
        public object GetStillPicture(int timeout)
        {
            if (sourceFile == null)
            {
                return null;
            }
            string args = "-nostdin -v error -ss " + CurrentPosition.ToString("0.###", CultureInfo.InvariantCulture)
                + " -i \"" + RealPath(sourceFile) + "\" -frames:v 1 -f image2pipe -vcodec png -";
            try
            {
                using (Process ffmpeg = StartTool("ffmpeg", args))
                {
                    MemoryStream png = new MemoryStream();
                    System.Threading.Tasks.Task copy = ffmpeg.StandardOutput.BaseStream.CopyToAsync(png);
                    if (!ffmpeg.WaitForExit(timeout) || !copy.Wait(timeout) || png.Length == 0)
                    {
                        try { ffmpeg.Kill(); } catch { }
                        return null;
                    }
                    png.Position = 0;
                    using (Image frame = Image.FromStream(png))
                    {
                        return new Bitmap(frame);
                    }
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        public void Pause()
        {
            if (state == 0)
            {
                return;
            }
            StopClock(CurrentPosition);
            SetState(2);
        }

        public void ResetSource()
        {
            StopClock(0);
            sourceFile = null;
            duration = 0;
            SetState(0);
        }

        /// <summary>
        /// Plays from the position; from the end of the clip it starts again at the beginning.
        /// </summary>
        public void Run()
        {
            if (state == 0)
            {
                return;
            }
            if (CurrentPosition >= duration)
            {
                StopClock(0);
            }
            clock.Start();
            ticker.Enabled = true;
            SetState(3);
        }

        public void Stop()
        {
            if (state == 0)
            {
                return;
            }
            StopClock(0);
            SetState(1);
            RaiseTrackingPositionChanged();
        }

        private void ticker_Tick(object sender, EventArgs e)
        {
            if (state != 3)
            {
                return;
            }
            if (startPosition + clock.Elapsed.TotalSeconds < duration)
            {
                RaiseTrackingPositionChanged();
            }
            else if (playCount == 0)
            {
                // Looping: back to the start without a change of state.
                startPosition = 0;
                clock.Restart();
                RaiseTrackingPositionChanged();
            }
            else
            {
                StopClock(duration);
                RaiseTrackingPositionChanged();
                SetState(1);
            }
        }

        /// <summary>
        /// Halts the clock and sets the position in seconds.
        /// </summary>
        private void StopClock(double position)
        {
            ticker.Enabled = false;
            clock.Reset();
            startPosition = position;
        }

        private void SetState(int newState)
        {
            if (newState != state)
            {
                state = newState;
                if (sink != null)
                {
                    sink.StateChanged(newState);
                }
            }
        }

        private void RaiseTrackingPositionChanged()
        {
            if (sink != null)
            {
                sink.TrackingPositionChanged(CurrentTrackingPosition);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (sink != null)
            {
                sink.Click();
            }
        }

        /// <summary>
        /// The project joins paths with '\'; Mono maps those for File calls (MONO_IOMAP), the
        /// tools need the real path.
        /// </summary>
        private static string RealPath(string path)
        {
            string real = path.Replace('\\', Path.DirectorySeparatorChar);
            return File.Exists(real) ? real : path;
        }

        /// <summary>
        /// Seconds, or 0 when ffprobe cannot read the file.
        /// </summary>
        private static double ReadDuration(string path)
        {
            try
            {
                using (Process ffprobe = StartTool("ffprobe", "-v error -show_entries format=duration -of default=noprint_wrappers=1:nokey=1 \"" + path + "\""))
                {
                    string output = ffprobe.StandardOutput.ReadToEnd();
                    ffprobe.WaitForExit();
                    double seconds;
                    if (double.TryParse(output.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
                    {
                        return seconds;
                    }
                }
            }
            catch (Exception)
            {
            }
            return 0;
        }

        private static Process StartTool(string tool, string args)
        {
            ProcessStartInfo info = new ProcessStartInfo(tool, args);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.CreateNoWindow = true;
            return Process.Start(info);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                ticker.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
