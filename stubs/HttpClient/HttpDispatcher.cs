// Stand-in for CI.HttpClient: the hidden object that runs the callbacks on the frame loop.
using System;
using System.Collections.Concurrent;
using UnityEngine;

namespace CI.HttpClient
{
    public class HttpDispatcher : MonoBehaviour
    {
        static HttpDispatcher instance;

        readonly ConcurrentQueue<Action> actions = new ConcurrentQueue<Action>();

        internal static HttpDispatcher Instance
        {
            get
            {
                if (!instance)
                {
                    GameObject host = new GameObject("[HttpClient]");
                    DontDestroyOnLoad(host);
                    instance = host.AddComponent<HttpDispatcher>();
                }
                return instance;
            }
        }

        internal void Post(Action action)
        {
            actions.Enqueue(action);
        }

        void Update()
        {
            while (actions.TryDequeue(out Action action))
            {
                action();
            }
        }
    }
}
