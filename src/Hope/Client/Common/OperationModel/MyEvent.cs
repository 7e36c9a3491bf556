/*
 * Carries a message and a title as settable string properties.
 */
namespace Hope.Client.Common.OperationModel
{
    public class MyEvent
    {
        public string Message { get; set; }
        public string Title { get; set; }
    }
}
