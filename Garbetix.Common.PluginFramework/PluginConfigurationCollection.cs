/*
 * Holds the plugin entries of a configuration section as a map keyed by each entry's Name, so the
 * section can use add, remove and clear elements. The public members wrap the protected Base
 * methods of ConfigurationElementCollection, and the configuration system calls GetElementKey and
 * CreateNewElement while it reads the file.
 */
using System.Configuration;

namespace Garbetix.Common.PluginFramework
{
    /// <summary>
    /// 配置文件中的插件集合
    /// </summary>
    public class PluginConfigurationCollection:ConfigurationElementCollection
    {
        
        /// <summary>
        /// 获取指定名字的插件
        /// </summary>
        public PluginConfigurationElement this[string Name]
        {
            get
            {
                // BaseGet by key gives null when no entry has that name, so a missing plugin
                // yields null and not an exception.
                return (PluginConfigurationElement)BaseGet(Name);
            }
        }

        public PluginConfigurationElement this[int index]
        {
            get
            {
                return (PluginConfigurationElement)BaseGet(index);
            }

            set
            {
                // The entry already at this index is removed first, so the new one takes its slot
                // instead of pushing it down.
                if (BaseGet(index)!=null)
                {
                    BaseRemoveAt(index);
                }

                BaseAdd(index, value);
            }
        }

        /// <summary>
        /// These members hide the base ones with new, so the count and the add, remove and clear
        /// tag names can be reached through this type.
        /// </summary>
        public new int Count
        {
            get { return base.Count; }
        }

        public new string RemoveElementName
        {
            get { return base.RemoveElementName; }

        }

        public new string ClearElementName
        {
            get { return base.ClearElementName; }
            set { base.ClearElementName = value; }
        }

        public new string AddElementName
        {
            get { return base.AddElementName; }
            set { base.AddElementName = value; }
        }

        public override ConfigurationElementCollectionType CollectionType
        {
            get { return ConfigurationElementCollectionType.AddRemoveClearMap; }
        }

        protected override void BaseAdd(ConfigurationElement element)
        {
            // Passing false means that adding an entry whose name is already present does not
            // throw.
            BaseAdd(element,false);
        }
        /// <summary>
        /// 删除指定插件
        /// </summary>
        /// <param name="pluginElement"></param>
        public void Remove(PluginConfigurationElement pluginElement)
        {
            // An element that is not in the collection is ignored, and one that is found is
            // removed by its Name key.
            if (BaseIndexOf(pluginElement) >= 0)
                BaseRemove(pluginElement.Name);

        }

        public void RemoveAt(int index)
        {
            BaseRemoveAt(index);
        }

        public void Remove(string name)
        {
            BaseRemove(name);

        }

        public void Clear()
        {
            BaseClear();
        }

        /// <summary>
        /// 增加插件
        /// </summary>
        /// <param name="pluginElement"></param>
        public void Add(PluginConfigurationElement pluginElement)
        {
            BaseAdd(pluginElement);
        }

        public int IndexOf(PluginConfigurationElement pluginElement)
        {
            return BaseIndexOf(pluginElement);
        }

        /// <summary>
        /// Name is the map key, so two entries with the same Name count as one.
        /// </summary>
        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((PluginConfigurationElement)element).Name;
        }

        protected override ConfigurationElement CreateNewElement()
        {
            return new PluginConfigurationElement();
        }
    }

   
}
