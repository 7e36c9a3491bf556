namespace Hope.Common.Meta.Model
{
    /// <summary>
    /// A row of the gain table; refine ranges refer to it by name.
    /// </summary>
    public class GainObject
    {
        public string Name;
    }
}
