using System.ComponentModel;
using Garbetix.Common.PluginFramework;
using Garbetix.Douban.Radio.Search;
using Microsoft.VisualBasic;

namespace Garbetix.Douban.Radio.Plugins
{
    /// <summary>
    /// An example search plugin: one more engine in the search menu, whose menu name the user
    /// can change.
    /// </summary>
    [DisplayName("示例搜索")]
    [Description("在示例音乐站搜索正在播放的歌曲。可以在配置中修改它在搜索菜单中的名字。")]
    [PluginCategory(PluginCategory.Search)]
    [Author("示例作者", "http://plugins.example/")]
    [Version(typeof(ExampleSearchVersion), "1.0.0.0")]
    [Config(typeof(ExampleSearchConfig))]
    public class ExampleSearchPlugin : SearchPlugin
    {
        private readonly ExampleSearch _search = new ExampleSearch();

        public ExampleSearchPlugin()
        {
            _name = "ExampleSearchPlugin";
            _description = "示例搜索";
        }

        protected override ISearch Search
        {
            get { return _search; }
        }

        /// <summary>
        /// The engine's name in the search menu.
        /// </summary>
        public string SearchName
        {
            get { return _search.Name; }
            set { _search.SearchName = value; }
        }
    }

    public class ExampleSearch : BaseSearch
    {
        public const string DefaultName = "示例";

        public ExampleSearch()
        {
            _searchUrl = "http://music.example/search?q={0}";
            _encoder = "utf-8";
            _name = DefaultName;
        }

        public string SearchName
        {
            set { _name = value; }
        }
    }

    /// <summary>
    /// Checks the shared plugin version page for the entry "ExampleSearch".
    /// </summary>
    public class ExampleSearchVersion : AbstractVersion
    {
        public ExampleSearchVersion(string versionMark)
            : base(versionMark)
        {
        }

        protected override string key
        {
            get { return "ExampleSearch"; }
        }

        protected override string downloadUrl
        {
            get { return "http://plugins.example/example-search"; }
        }
    }

    /// <summary>
    /// The configuration is the engine's menu name, asked in a box and given to the next loaded
    /// instance. Config leaves the running instance alone: the host loads it from its own copy of
    /// this assembly, whose types are not this copy's.
    /// </summary>
    public class ExampleSearchConfig : IConfig
    {
        public bool Config(ref IPlugin plugin, out object config)
        {
            string name = Interaction.InputBox("搜索菜单中的名字：", "示例搜索", ExampleSearch.DefaultName, -1, -1);
            config = name;
            return !string.IsNullOrEmpty(name);
        }

        public void Update(ref IPlugin plugin, ref object config)
        {
            ((ExampleSearchPlugin)plugin).SearchName = config.ToString();
        }

        public void Reset(ref IPlugin plugin)
        {
            ((ExampleSearchPlugin)plugin).SearchName = ExampleSearch.DefaultName;
        }
    }
}
