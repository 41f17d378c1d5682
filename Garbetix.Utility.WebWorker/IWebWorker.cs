namespace Garbetix.Utility.WebWorker
{
    public interface IWebWorker
    {
        /// <summary>
        /// Sends one request with the cookie string and returns the page as text; with
        /// readResponse false the page is not read and the text is empty.
        /// </summary>
        string AchieveResponse(string url, byte[] postData, string cookie, bool readResponse, RequestMethod method);
    }
}
