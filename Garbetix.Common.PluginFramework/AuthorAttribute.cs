/*
 * Attribute that attaches a PluginAuthor to a plugin type, which PluginInfo.GetPluginInfo copies
 * into the plugin's Author.
 */
using System;

namespace Garbetix.Common.PluginFramework
{
    /// <summary>
    /// 插件的作者
    /// </summary>
    public class AuthorAttribute : Attribute
    {
        private PluginAuthor _author;
        public PluginAuthor Author
        {
            get => _author;
            private set => _author = value;
        }

        public AuthorAttribute(string name)
        {

            // Without a URL, the author is stored with an empty string rather than null.
            Author = new PluginAuthor(name, string.Empty);
        }
        public AuthorAttribute(string name, string url)
        {
            Author = new PluginAuthor(name, url);
        }
    }
}
