/*
 * Lists programs registered in HKEY_LOCAL_MACHINE under a key the caller names, and starts them.
 * GetRegisteredTools opens that key and reads the Path and Name values of each subkey to build
 * RegisteredTool entries. RegisteredTool.Launch passes Path to Process.Start.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.Win32;

namespace Utility
{
    /// <summary>
    /// A program registered under HKEY_LOCAL_MACHINE\&lt;key&gt;\&lt;tool&gt;, with the values Name (shown
    /// in the Tools menu) and Path (the program started).
    /// </summary>
    public class RegisteredTool
    {
        public string Name;
        public string Path;

        public void Launch()
        {
            Process.Start(Path);
        }
    }

    public static class ToolFinder
    {
        /// <summary>
        /// An absent key gives an empty list, not null. A subkey without a non-empty Path string is
        /// skipped. A subkey without a Name string is listed under its subkey name.
        /// </summary>
        public static List<RegisteredTool> GetRegisteredTools(string registryKey)
        {
            List<RegisteredTool> tools = new List<RegisteredTool>();
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(registryKey))
            {
                if (key == null)
                    return tools;
                foreach (string name in key.GetSubKeyNames())
                {
                    using (RegistryKey tool = key.OpenSubKey(name))
                    {
                        string path = tool.GetValue("Path") as string;
                        if (!string.IsNullOrEmpty(path))
                            tools.Add(new RegisteredTool { Name = tool.GetValue("Name") as string ?? name, Path = path });
                    }
                }
            }
            return tools;
        }
    }
}
