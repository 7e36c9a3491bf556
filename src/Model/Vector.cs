namespace Hope.Common.Model
{
    /// <summary>
    /// A position in 3D space.
    /// </summary>
    public struct Vector
    {
        public float X;
        public float Y;
        public float Z;

        public Vector(float x, float y, float z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }
}
