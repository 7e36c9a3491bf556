/*
 * Holds a map cell position as short X and Y, an InUse flag and the region the cell falls in. The
 * constructor derives Region once from X, Y and the static row and column counts. Changing those
 * counts later does not update vectors that already exist.
 */
using System;

namespace Hope.Common.Model
{
    public struct LandVector
    {
        /// <summary>
        /// 行列总数
        /// </summary>
        public static byte RowInRegion = 4;

        /// <summary>
        /// 行列总数
        /// </summary>
        public static byte ColumnInRegion = 5;

        public static byte RegionANumber = 26;

        public static byte RegionBNumber = 100;

        public readonly short X;

        public readonly short Y;

        /// <summary>
        /// 是否已使用
        /// </summary>
        public bool InUse;

        public LandRegion Region;

        public LandVector(short x = 0, short y = 0)
        {
            X = x;
            Y = y;
            InUse = false;
            // Regions start at 1. With RowInRegion 4, Y = 9 gives floor(2.25) + 1 = 3. With
            // ColumnInRegion 5, X = 12 gives floor(2.4) + 1 = 3.
            var regionY = (byte)(Math.Floor(Y / (float)RowInRegion) + 1);
            var regionX = (byte)(Math.Floor(X / (float)ColumnInRegion) + 1);
            Region = new LandRegion(regionX, regionY);
        }

        /// <summary>
        /// 计算距离
        /// </summary>
        /// <param name="lv"></param>
        /// <returns></returns>
        public double Distance(LandVector lv)
        {
            // Straight-line distance in cell units, so (0,0) to (3,4) gives 5.
            var dx = Math.Abs(X - lv.X);
            var dy = Math.Abs(Y - lv.Y);
            return Math.Sqrt(dx * dx + dy * dy);
        }

        public override string ToString()
        {
            return GetLvName(X, Y);
        }

        public static string GetLvName(short x, short y)
        {
            return $"X:{x},Y:{y}";
        }

        /// <summary>
        /// Only X and Y are copied, so InUse and Region are not kept.
        /// </summary>
        public LandVectorClass LandVectorClass()
        {
            return new LandVectorClass { X = X, Y = Y };
        }

        /// <summary>
        /// Default value-type Equals compares every field, so InUse and Region also decide
        /// equality, not just X and Y.
        /// </summary>
        public static bool operator ==(LandVector a1, LandVector a2)
        {
            return a1.Equals(a2);
        }

        public static bool operator !=(LandVector a1, LandVector a2)
        {
            return !a1.Equals(a2);
        }

    }
}
