/*
 * Maps each command id to an executor and registers the executor's key string on one window
 * handle, with the command id serving as the hotkey id. The window passes incoming hotkey ids to
 * Check, which runs the matching executor. RemoveAll unregisters every key but keeps the map, so
 * RegAll can register the same set again.
 */
using System;
using System.Collections.Generic;

using Garbetix.Douban.Radio.Assist;

using Garbetix.Common.PluginFramework;

namespace Garbetix.Douban.Radio.BaseForm
{
    class DoubanRadioHotkeyService:IHotkeyService
    {
        private IntPtr _hwnd;
        /// <summary>
        /// Existing registrations stay on the old handle; RemoveAll works on the current handle, so
        /// it must run before a change and RegAll after.
        /// </summary>
        public IntPtr Handle
        {
            get 
            {
                return _hwnd;
            }
            set 
            {
                _hwnd = value;
            }
        }

        private Dictionary<int, IHotkeyExcutor> _commands = new Dictionary<int, IHotkeyExcutor>();

        public DoubanRadioHotkeyService(IntPtr hwnd)
        {
            _hwnd = hwnd;
        }

        public void Check(int msg)
        {
            // Keys are unique, so at most one executor runs per message; an unknown id does
            // nothing.
            foreach (int command in _commands.Keys)
            {
                if (msg == command)
                {
                    _commands[command].Excute();
                }
            }

        }

        #region IHotkeyService 成员

        public void RegHotkey(int command,IHotkeyExcutor excutor)
        {
            _commands[command] = excutor;  
            HotKey.RegisterHotKey(_hwnd, excutor.Hotkey, command);
        }

        public void RemoveHotkey(int command)
        {
            _commands.Remove(command);
            HotKey.UnregisterHotKey(_hwnd, command);
        }

        public void UpdateHotkey(string hotKey, int command)
        {
            // A command id that was never registered has no executor, so it is left alone.
            if (_commands.ContainsKey(command))
            {
                HotKey.UnregisterHotKey(_hwnd, command);
                // Storing the new key on the executor lets a later RegAll register the updated
                // key.
                _commands[command].Hotkey = hotKey;
                HotKey.RegisterHotKey(_hwnd, hotKey, command);
            }
        }

        public void RemoveAll()
        {
            foreach(int cmd in _commands.Keys)
            {
                HotKey.UnregisterHotKey(_hwnd, cmd);
            }
        }

        public void RegAll()
        {
            foreach (int cmd in _commands.Keys)
            {
                HotKey.RegisterHotKey(_hwnd, _commands[cmd].Hotkey, cmd);
            }
        }

        #endregion

    }
}
