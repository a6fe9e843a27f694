/*
 * Holds an aborted conversion's error code, stored unchanged in a public field.
 */
namespace AxLTMMLib
{
    public class _IltmmConvertCtrlEvents_ErrorAbortEvent
    {
        public int errorcode;

        public _IltmmConvertCtrlEvents_ErrorAbortEvent(int errorcode)
        {
            this.errorcode = errorcode;
        }
    }
}
