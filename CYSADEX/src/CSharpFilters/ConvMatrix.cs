/*
 * Holds nine integer weights for a 3×3 grid, plus Factor and Offset. The defaults are centre 1,
 * the rest 0, Factor 1 and Offset 0; SetAll gives all nine cells one value.
 */
using System.Drawing.Imaging;

namespace CSharpFilters
{
    public class ConvMatrix
    {
        public int TopLeft = 0, TopMid = 0, TopRight = 0;
        public int MidLeft = 0, Pixel = 1, MidRight = 0;
        public int BottomLeft = 0, BottomMid = 0, BottomRight = 0;
        public int Factor = 1;
        public int Offset = 0;
        public void SetAll(int nVal)
        {
            TopLeft = TopMid = TopRight = MidLeft = Pixel = MidRight = BottomLeft = BottomMid = BottomRight = nVal;
        }
    }
}
