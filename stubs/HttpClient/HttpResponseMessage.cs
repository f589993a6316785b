// Stand-in for CI.HttpClient: a response with its status and body.
using System.Net;

namespace CI.HttpClient
{
    public class HttpResponseMessage
    {
        readonly string content;

        public HttpStatusCode StatusCode { get; }

        internal HttpResponseMessage(HttpStatusCode statusCode, string content)
        {
            StatusCode = statusCode;
            this.content = content;
        }

        public string ReadAsString()
        {
            return content;
        }
    }
}
