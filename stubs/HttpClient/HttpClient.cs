// Stand-in for CI.HttpClient: hands each request to System.Net.Http and calls back on the frame loop.
using System;
using System.Threading.Tasks;
using UnityEngine;

namespace CI.HttpClient
{
    public class HttpClient
    {
        static readonly System.Net.Http.HttpClient client = new System.Net.Http.HttpClient { Timeout = TimeSpan.FromSeconds(5) };

        /// <summary>
        /// A request that cannot be made calls back with status 0.
        /// </summary>
        public void Get(Uri uri, HttpCompletionOption completionOption, Action<HttpResponseMessage> responseCallback)
        {
            HttpDispatcher dispatcher = HttpDispatcher.Instance;
            Task.Run(async () =>
            {
                HttpResponseMessage response;
                try
                {
                    using (System.Net.Http.HttpResponseMessage message = await client.GetAsync(uri))
                    {
                        response = new HttpResponseMessage(message.StatusCode, await message.Content.ReadAsStringAsync());
                    }
                }
                catch (Exception)
                {
                    response = new HttpResponseMessage(0, "");
                }
                dispatcher.Post(() => responseCallback(response));
            });
        }
    }
}
