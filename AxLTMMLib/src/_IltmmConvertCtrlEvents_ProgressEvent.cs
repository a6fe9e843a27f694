/*
 * Holds a conversion's progress in percent, stored unchanged in a public field.
 */
namespace AxLTMMLib
{
    public class _IltmmConvertCtrlEvents_ProgressEvent
    {
        public int percent;

        public _IltmmConvertCtrlEvents_ProgressEvent(int percent)
        {
            this.percent = percent;
        }
    }
}
