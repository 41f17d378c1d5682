/*
 * Holds an author's name and URL, set once by the constructor. The field initialisers are
 * overwritten there, so a null argument stays null.
 */
namespace Garbetix.Common.PluginFramework
{
    /// <summary>
    /// 作者信息
    /// </summary>
    public class PluginAuthor
    {
        private readonly string _authorName=string.Empty;
        private readonly string _authorUrl=string.Empty;

        public PluginAuthor(string name, string url)
        {

            _authorName = name;
            _authorUrl = url;

        }
        public string AuthorName
        {
            get { return _authorName; }
        }
        public string AuthorUrl
        {
            get { return _authorUrl; }
        }
    }
}
