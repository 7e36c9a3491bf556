/*
 * An error reply: an array of entries, each with a status and a code.
 */
namespace Hope.Common.Protocol
{
    public class HttpErrorResponse
    {
        public class Error
        {
            public int status;
            public string code;
        }

        public Error[] errors;
    }
}
