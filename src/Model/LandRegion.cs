/*
 * A pair of one-byte region coordinates compared by value; LandVector builds one from its map
 * position when it is constructed.
 */
using System;

namespace Hope.Common.Model
{
    public struct LandRegion
    {
        public byte RegionX;
        public byte RegionY;

        public LandRegion(byte regionX, byte regionY)
        {
            RegionX = regionX;
            RegionY = regionY;
        }

        /// <summary>
        /// The == and != operators use the struct's default Equals, which compares RegionX and
        /// RegionY.
        /// </summary>
        public static bool operator ==(LandRegion a1, LandRegion a2)
        {
            return a1.Equals(a2);
        }

        public static bool operator !=(LandRegion a1, LandRegion a2)
        {
            return !a1.Equals(a2);
        }

        public override string ToString()
        {
            // The Y part is cast to the RegionY type and printed by that type, then the numeric X
            // is appended.
            return ((RegionY)this.RegionY).ToString() + RegionX;
        }
    }
}
