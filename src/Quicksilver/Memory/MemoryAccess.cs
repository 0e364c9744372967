using System;
using System.IO;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using GTA;
using System.Diagnostics;

namespace QuickSilver.Memory
{
    /// <summary>
    /// Class containing methods that can be used to access game memory.
    /// </summary>
    static class MemoryAccess
    {
        /// <summary>
        /// A pointer to the games timescale parameters.
        /// </summary>
        static unsafe readonly float* GTimescaleValues;

        static unsafe MemoryAccess() {
            byte* address = FindPattern("ó\x0F\x10\x1D\0\0\0\0A¸\0\0\0\0A\x8BÐ", "xxxx????xx????xxx");

            address = *(int*)(address + 4) + (address + 8);
            GTimescaleValues = (float*)address;
        }

        public static unsafe void DumpFirstWeaponInfo() {
            int off = 20;
            byte* address = FindPattern("", "xxx????xxxxxxxx");
            ulong* weaponInfos = *(ulong**)(*(int*)(address + 3) + (address + 7));
            ulong loc = (ulong)*(long*)weaponInfos;

            var content = new List<string>();

            for (int i = 0; i < 500; ++i, off += 4)
            {
                try
                {
                    var uint_ = ((uint*)(loc + (ulong)off));
                    var float_ = ((float*)(loc + (ulong)off));
                    var byte_ = ((sbyte*)(loc + (ulong)off));
                    var int_ = ((int*)(loc + (ulong)off));
                    content.Add("UINT = " + (*uint_) + ";DWORD = " + (*float_) + ";BYTE = " + (*byte_) + ";INT = " + (*int_) + " | 0x" + off.ToString("X"));
                }
                catch
                {
                }
            }

            File.WriteAllLines("test.txt", content);
        }

        public static unsafe byte* FindPattern(string pattern, string mask)
        {
            ProcessModule module = Process.GetCurrentProcess().MainModule;

            unsafe
            {
                ulong address = (ulong)module.BaseAddress.ToInt64();
                ulong end = address + (ulong)module.ModuleMemorySize;

                for (; address < end; address++)
                {
                    for (int i = 0; i < pattern.Length; ++i)
                    {
                        if (mask[i] != '?' && *((byte*)address + i) != pattern[i])
                            break;
                        if (i + 1 == pattern.Length)
                            return (byte*)address;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// The games timescale. Affected for all entitys, effected by slow motion effects.
        /// </summary>
        public static unsafe float TimeScale {
            get { return GTimescaleValues[2]; }
            set { GTimescaleValues[2] = value; }
        }

        /// <summary>
        /// Gets a pointer to a list of weapon information, mostly define the type of weapon this is.
        /// </summary>
        public static unsafe WeaponInfoList* WeaponInfoList {
            get {
                byte* address = FindPattern("", "xxx????xxxxxxxx");
                return (WeaponInfoList*)(*(int*)(address + 3) + (address + 7));
            }
        }
    }
}
