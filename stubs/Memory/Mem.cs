/*
 * Stand-in for the memory library on Linux: opens a process by ID and reads its memory through
 * /proc/PID/maps and /proc/PID/mem. Only the members that MelsaBex.cs calls are here. An address
 * is written as module+offset[,offset...], each offset in hex with or without 0x: the first
 * offset is added to the lowest address at which the module's file is mapped, and for each
 * further offset the 8-byte pointer stored at the address so far is read and the offset added.
 * A read that fails gives "" or 0, so a caller polling on a timer keeps running.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace Memory
{
    public class Mem
    {
        /// <summary>
        /// The process that OpenProcess last opened; every read goes to it.
        /// </summary>
        int ProcessID;

        /// <summary>
        /// Opens the process for reading; false when it does not exist or cannot be read.
        /// </summary>
        public bool OpenProcess(int pid)
        {
            ProcessID = pid;
            try
            {
                File.ReadAllText("/proc/" + pid + "/maps");
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The text in the length bytes at the address, up to the first NUL.
        /// </summary>
        public string readString(string code, string file, int length)
        {
            byte[] bytes = Read(code, length);
            if (bytes == null)
            {
                return "";
            }
            int end = Array.IndexOf(bytes, (byte)0);
            return Encoding.UTF8.GetString(bytes, 0, end < 0 ? length : end);
        }

        /// <summary>
        /// The 2-byte little-endian value at the address.
        /// </summary>
        public int read2Byte(string code, string file)
        {
            byte[] bytes = Read(code, 2);
            return bytes == null ? 0 : BitConverter.ToUInt16(bytes, 0);
        }

        /// <summary>
        /// Follows the address string and reads count bytes there; null when any step fails.
        /// </summary>
        byte[] Read(string code, int count)
        {
            try
            {
                string[] offsets = code.Split(',');
                string[] start = offsets[0].Split('+');
                long address = ModuleBase(start[0]) + Hex(start[1]);
                using (FileStream mem = new FileStream("/proc/" + ProcessID + "/mem", FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1))
                {
                    for (int i = 1; i < offsets.Length; i++)
                    {
                        address = BitConverter.ToInt64(ReadAt(mem, address, 8), 0) + Hex(offsets[i]);
                    }
                    return ReadAt(mem, address, count);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// The lowest address at which a file of that name is mapped in the process.
        /// </summary>
        long ModuleBase(string module)
        {
            long lowest = long.MaxValue;
            foreach (string line in File.ReadAllLines("/proc/" + ProcessID + "/maps"))
            {
                // start-end perms offset dev inode path
                string[] fields = line.Split(new[] { ' ' }, 6, StringSplitOptions.RemoveEmptyEntries);
                if (fields.Length == 6 && Path.GetFileName(fields[5]) == module)
                {
                    lowest = Math.Min(lowest, Hex(fields[0].Split('-')[0]));
                }
            }
            if (lowest == long.MaxValue)
            {
                throw new IOException(module + " is not mapped");
            }
            return lowest;
        }

        static byte[] ReadAt(FileStream mem, long address, int count)
        {
            byte[] bytes = new byte[count];
            mem.Seek(address, SeekOrigin.Begin);
            if (mem.Read(bytes, 0, count) != count)
            {
                throw new IOException("short read");
            }
            return bytes;
        }

        static long Hex(string text)
        {
            text = text.Trim();
            if (text.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
            {
                text = text.Substring(2);
            }
            return long.Parse(text, NumberStyles.HexNumber);
        }
    }
}
