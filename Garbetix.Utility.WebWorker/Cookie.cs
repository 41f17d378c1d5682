namespace Garbetix.Utility.WebWorker
{
    public class Cookie
    {
        string _cookieString = string.Empty;
        public Cookie(string cookie)
        {
            // The text is stored as given, without parsing, and a null argument replaces the empty
            // default.
            _cookieString = cookie;
        }

        /// <summary>
        /// Returns the constructor's text unchanged.
        /// </summary>
        public override string ToString()
        {
            return _cookieString;
        }
    }
}
