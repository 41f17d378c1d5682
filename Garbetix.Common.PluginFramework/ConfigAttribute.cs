/*
 * Attribute that names an IConfig type and forwards every configuration call to one instance of
 * it, built in the constructor. PluginInfo.GetPluginInfo stores the attribute itself as the
 * plugin's PluginConfig.
 */
using System;

namespace Garbetix.Common.PluginFramework
{
    /// <summary>
    /// IConfig
    /// </summary>
    public class ConfigAttribute : Attribute, IConfig
    {

        IConfig _config;
        public ConfigAttribute(Type type, params object[] args)
        {
            // args is null only when null is passed explicitly; with no extra arguments, params
            // gives an empty array, which takes the else branch and still picks the parameterless
            // constructor.
            if (args == null)
            {
                // The as cast gives null when the type does not implement IConfig, and later
                // forwarded calls then throw.
                _config = Activator.CreateInstance(type) as IConfig;
            }
            else
            {
                _config = Activator.CreateInstance(type, args) as IConfig;
            }

        }

        /// <summary>
        /// 用于应用程序启动时保存的配置参数
        /// </summary>
        /// <param name="plugin">插件实例</param>
        /// <param name="config">配置参数对象</param>
        public void Update(ref IPlugin plugin, ref object config)
        {
            _config.Update(ref plugin, ref config);

        }

        /// <param name="plugin">插件实例</param>
        /// <param name="config">配置参数对象</param>
        /// <returns>是否设置成功</returns>
        public bool Config(ref IPlugin plugin, out object config)
        {
            return _config.Config(ref plugin, out config);

        }

        /// <param name="plugin">插件实例</param>
        public void Reset(ref IPlugin plugin)
        {
            _config.Reset(ref plugin);
        }


    }
}
