/*
 * Names the two HTTP verbs a web-worker request can be sent with.
 */
namespace Garbetix.Utility.WebWorker
{
    public enum RequestMethod
    {
        GET,
        POST
    }
}
