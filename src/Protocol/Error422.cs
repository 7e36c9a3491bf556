/*
 * Plain field classes for JSON replies. They cover an error with status, code and details, a
 * response holding an array of such errors, and a typed item with type, id and attributes, wrapped
 * either singly or as an array.
 */
namespace Hope.Common.Protocol
{
    public class Error422
    {
        public int status;
        public string code;
        public string[] detail;

    }

    public class JsonItem<T>
    {
        public string type;
        public int id;
        public T attributes;
    }

    public class SingleJsonData<T>
    {
        public JsonItem<T> data;
    }
    
    public class ListJsonData<T>
    {
        public JsonItem<T>[] data;
    }

    public class Error422Response
    {
        public Error422[] errors;
    }
}
