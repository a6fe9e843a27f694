/*
 * Stands in for the outside type library IShellFolderEx_TLB (the shell's IShellFolder). The
 * project uses IShellFolder only as the type of cFolder's ISFParent and calls none of its members,
 * so the interface is declared without them.
 */
namespace IShellFolderEx_TLB
{
    public interface IShellFolder
    {
    }
}
