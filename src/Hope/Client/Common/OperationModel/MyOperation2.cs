/*
 * Exposes a Test method that takes no input and does nothing.
 */
namespace Hope.Client.Common.OperationModel
{
    public class MyOperation2
    {
        public void Test()
        {
        }
    }
}
