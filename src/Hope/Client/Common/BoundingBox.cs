using Hope.Common.Model;

namespace Hope.Client.Common
{
    /// <summary>
    /// An axis-aligned box between two corners.
    /// </summary>
    public class BoundingBox
    {
        public Vector Min;
        public Vector Max;
    }
}
