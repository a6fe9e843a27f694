/*
 * Stands in for the outside type library VBRUN (the Visual Basic 6 runtime's constants). The
 * project uses MousePointerConstants only as the type of the controls' MousePointer property and
 * names none of its members, so the enum is declared without them.
 */
namespace VBRUN
{
    public enum MousePointerConstants
    {
    }
}
