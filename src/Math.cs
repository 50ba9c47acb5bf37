/*
 * Rounds up to a whole number, then bumps odd results to even.
 */
using System;

namespace CsEngine
{
    public static class Math
    {
        public static double CeilEven(double v)
        {
            v = System.Math.Ceiling(v);
            return v % 2 > 0 ? v + 1 : v;
        }
    }
}
