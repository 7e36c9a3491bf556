/*
 * Base for metadata records. It holds an integer id, a name and a description, each a plain
 * property over a private field that subclasses can reach only through the property.
 */
namespace Hope.Client.Common.MetaModel
{
    public class MetaBase
    {
        private int id;
        private string name;
        private string desc;

        public int Id
        {
            get => id;
            set => id = value;
        }

        public string Name
        {
            get => name;
            set => name = value;
        }

        public string Desc
        {
            get => desc;
            set => desc = value;
        }
    }
}
