/*
 * Declares two callback signatures: one without arguments and one that passes a visibility flag.
 */
namespace Clip.CustomControls
{
    public delegate void OnExpandContractSnapPickEvent();
    public delegate void OnSnapShotVisibleChangeEvent(bool visible);
}
