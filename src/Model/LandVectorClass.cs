/*
 * Mutable class form of LandVector; LandVector() rebuilds it, recomputing Region.
 */
namespace Hope.Common.Model
{
    public class LandVectorClass
    {
        public short X;
        public short Y;

        public LandVector LandVector()
        {
            return new LandVector(X, Y);
        }
    }
}
