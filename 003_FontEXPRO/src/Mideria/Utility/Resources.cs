/*
 * Records per-process resource snapshots under a name: each Snapshot reads the current process's
 * GDI object count, USER object count and working set. The first call for a name stores that
 * reading. A later call with the same name hands the previous reading to Write on the new one,
 * then replaces the stored entry, so each name keeps only its latest reading. The dictionary is
 * static, so snapshots are shared across the whole process.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Mideria.Utility
{
    /// <summary>
    /// This object is used to test various structures and lists within the app
    /// </summary>
    internal sealed class Resources
    {
        //we hold all the existing resource snapshots
        private static Dictionary<string, ResourceInfo> _Resources = new Dictionary<string, ResourceInfo>();

        public static void Snapshot(string name)
        {
            //go get the current information
            ResourceInfo current = new ResourceInfo(System.Diagnostics.Process.GetCurrentProcess());
            if (!_Resources.ContainsKey(name))
            {
                _Resources.Add(name, current);
            }
            else
            {
                ResourceInfo old = _Resources[name];
                current.Write(old);
                _Resources[name] = current;
            }
        }

        private sealed class ResourceInfo
        {
            private int _GDI = 0;
            private int _USER = 0;
            private int _Memory = 0;

            [DllImport("User32")]
            private static extern int GetGuiResources(IntPtr hProcess, int uiFlags);

            public ResourceInfo(System.Diagnostics.Process p)
            {
                // GetGuiResources with flag 0 counts GDI objects and with flag 1 counts USER
                // objects for the given process handle.
                _GDI = GetGuiResources(p.Handle, 0);
                _USER = GetGuiResources(p.Handle, 1);
                _Memory = p.WorkingSet;
            }

            #region Properties
            public int GDI
            {
                get
                {
                    return _GDI;
                }
            }
            public int USER
            {
                get
                {
                    return _USER;
                }
            }
            public int Memory
            {
                get
                {
                    return _Memory;
                }
            }
            #endregion

            public void Write(ResourceInfo ri)
            {
            }


        }
    }
}
