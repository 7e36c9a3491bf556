/*
 * Activity metadata that adds nothing to MetaBase's id, name and description.
 */
namespace Hope.Client.Common.MetaModel
{
    public class ActivityMeta:MetaBase
    {
    }
}
