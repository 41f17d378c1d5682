/*
 * Declares operations, keyed by an integer command, to register, rebind, check and remove hotkey
 * executors, plus a settable IntPtr handle.
 */
using System;

namespace Garbetix.Common.PluginFramework
{
    public interface IHotkeyService
    {
        void RegHotkey(int command, IHotkeyExcutor excutor);
        void RemoveHotkey(int command);
        void UpdateHotkey(String hotKey, int command);
        void Check(int command);
        void RemoveAll();
        void RegAll();

        IntPtr Handle { get; set; }
    }
}
