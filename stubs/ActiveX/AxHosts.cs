/*
 * Stand-ins for System.Windows.Forms.AxHost in each wrapper namespace. A type of the code's own
 * namespace wins over `using System.Windows.Forms`, so AxFolderView, AxScrollbarPlus and the
 * LTMMLib wrappers derive from AxHostStandIn unchanged, and their AxHost.X names resolve through
 * inheritance.
 */
namespace AxFenviRex
{
    public class AxHost : StandIns.AxHostStandIn
    {
        protected AxHost(string clsid) : base(clsid)
        {
        }
    }
}

namespace AxScrollbarPlusCtl
{
    public class AxHost : StandIns.AxHostStandIn
    {
        protected AxHost(string clsid) : base(clsid)
        {
        }
    }
}

namespace AxLTMMLib
{
    public class AxHost : StandIns.AxHostStandIn
    {
        protected AxHost(string clsid) : base(clsid)
        {
        }
    }
}
