/*
 * Holds a resolution as two mutable integers, X and Y, unvalidated.
 */
namespace Loc_Config.Utils {
    class Resolution {

        internal int X;
        internal int Y;


        internal Resolution(int x, int y) {
            X = x;
            Y = y;
        }
    }
}
