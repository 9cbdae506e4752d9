/*
 * Loads the NAudio libraries from the mod's libs folder, then loads the mod's own assembly and
 * calls its public static Setup method by reflection, passing the mod entry along.
 */
using System;
using System.IO;
using System.Reflection;
using UnityModManagerNet;

namespace SolbeRix
{
    /// <summary>
    /// 在这里引用其他mod
    /// </summary>
    public static class Startup
    {
        /// <summary>
        /// If MicRecorder.Main exists but has no public static Setup, the null-conditional call
        /// skips it silently; a missing type would instead throw on GetMethod.
        /// </summary>
        public static void Load(UnityModManager.ModEntry modEntry)
        {
            //加载第三方dll，不能直接在MicRecorder.dll里面加载
            Assembly.LoadFile(getFullPath(@"Mods\MicRecorder\libs\NAudio.Core.dll"));
            Assembly.LoadFile(getFullPath(@"Mods\MicRecorder\libs\NAudio.dll"));
            Assembly.LoadFile(getFullPath(@"Mods\MicRecorder\libs\NAudio.WinMM.dll"));
            Assembly.LoadFile(getFullPath(@"Mods\MicRecorder\libs\NAudio.Lame.dll"));
            Assembly.LoadFile(getFullPath(@"Mods\MicRecorder\libs\NAudio.WinForms.dll"));
            Assembly.LoadFile(getFullPath(@"Mods\MicRecorder\libs\NAudio.Lame.x64.LameDLLWrap.dll"));
            //加载自己
            Assembly self = Assembly.LoadFile(getFullPath(@"Mods\MicRecorder\MicRecorder.dll"));
            //执行函数，或者是Activator.CreateInstance()等等
            self.GetType("MicRecorder.Main")
                .GetMethod("Setup", BindingFlags.Public | BindingFlags.Static)
                ?.Invoke(null, new object[] {modEntry});
        }

        public static string getFullPath(string path)
        {
            // The relative Mods paths only resolve when the working directory contains the Mods
            // folder; an absolute argument replaces the directory entirely.
            return Path.Combine(Environment.CurrentDirectory, path);
        }
    }
}
