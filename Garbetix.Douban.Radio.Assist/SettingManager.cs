/*
 * Wraps an application settings object so values are read and written by key. It saves after each
 * write and turns missing or unreadable values into false, empty or null.
 */
using System;
using System.Configuration;

namespace Garbetix.Douban.Radio.Assist
{
    public class SettingManager
    {
        public SettingManager(ApplicationSettingsBase settings)
        {
            _settings=settings;
        }

        private readonly ApplicationSettingsBase _settings;

        public ApplicationSettingsBase Settings
        {
            get { return _settings; }
        }

        /// <summary>
        /// Each write saves the whole settings object immediately.
        /// </summary>
        public void SetSetting(string key, object value, Type type, object defaultValue)
        {
            _settings[key] = value;
            _settings.Save();
        }

        public void SetString(string key,string value)
        {
            SetSetting(key, value, typeof(string), string.Empty);
        }
        public void SetBoolean(string key, bool value)
        {
            SetSetting(key, value, typeof(bool), false);
        }

        public object GetSetting(string key)
        {
            // Checking Properties first returns null for a key that is not a defined setting,
            // instead of letting the indexer throw.
            if (_settings.Properties[key] != null)
            {
                return _settings[key];
            }
            return null;
        }

        public bool GetBoolean(string key)
        {
            bool state = false;
            object value = GetSetting(key);
            if(value!=null)
            {
                // A value that does not parse as true or false leaves the result false.
                bool.TryParse( value.ToString() ,out state);
            }
            return state;
        }
        public string GetString(string key)
        {
            string value = string.Empty;
            object setting = GetSetting(key);
            if (setting != null)
            {
                value = setting.ToString();
            }
            return value;
        }
    }
}
