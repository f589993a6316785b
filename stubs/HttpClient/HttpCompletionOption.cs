// Stand-in for CI.HttpClient: when a response is handed over.
namespace CI.HttpClient
{
    public enum HttpCompletionOption
    {
        AllResponseContent,
    }
}
