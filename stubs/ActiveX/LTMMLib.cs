/*
 * Stand-in for the LTMMLib type library (the LEADTOOLS multimedia controls): the play control's
 * interface and the two event interfaces, with only the members that AxLTMMLib's wrappers and
 * multicasters use. PlayCtrlStandIn implements IltmmPlayCtrl; nothing implements the convert
 * control, so an AxltmmConvertCtrl stays empty.
 */
namespace LTMMLib
{
    using System;

    public interface IltmmPlayCtrl
    {
        bool AutoStart { get; set; }

        /// <summary>
        /// 0 no source, 1 stopped or ended, 2 paused, 3 running.
        /// </summary>
        int State { get; }

        /// <summary>
        /// Seconds.
        /// </summary>
        double CurrentPosition { get; }

        /// <summary>
        /// 0..10000 over the clip; setting it seeks.
        /// </summary>
        int CurrentTrackingPosition { get; set; }

        double Duration { get; }

        bool Mute { get; set; }

        int PlayCount { get; set; }

        string SourceFile { get; set; }

        int Volume { get; set; }

        /// <summary>
        /// The frame at the current position, as a picture object.
        /// </summary>
        object GetStillPicture(int timeout);

        void Pause();

        void ResetSource();

        void Run();

        void Stop();
    }

    public interface _IltmmPlayCtrlEvents
    {
        void StateChanged(int state);

        void TrackingPositionChanged(int trackingPosition);

        void Click();
    }

    public interface _IltmmConvertCtrlEvents
    {
        void Progress(int percent);

        void UserAbort();

        void ErrorAbort(int errorcode);

        void Complete();

        void Started();
    }
}
