/*
 * Formats bytes as uppercase hex without dashes: {0x0A, 0x0B} gives "0A0B".
 */
using System;

namespace ValleDex
{
    public class Common
    {
        public static string getHexStringFromBytes(byte[] data)
        {
            return BitConverter.ToString(data).Replace("-", "");
        }
    }
}
