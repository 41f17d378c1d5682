/*
 * Defines an action tied to a hotkey string and run by calling Excute.
 */
using System;

namespace Garbetix.Common.PluginFramework
{
    public interface IHotkeyExcutor
    {
        String Hotkey { get; set; }
        void Excute();
    }
}
