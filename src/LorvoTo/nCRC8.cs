/*
 * Provides an 8-bit CRC with polynomial 0x07, processed most significant bit first from a zero
 * start, through a 256-entry table built once in the static constructor. nCalculateCRC8 exposes it
 * one byte at a time so callers can chain the running value.
 */
using System.Security.Cryptography;

namespace LorvoTo
{
    /// <summary>
    /// CRC-8 bit
    /// </summary>
    public static class nCRC8
    {
        private static byte[] table;
        private const byte poly = 0x07;

        static nCRC8()
        {
            table = new byte[256];
            for (int i = 0; i < 256; ++i)
            {
                int temp = i;
                for (int j = 0; j < 8; ++j)
                {
                    // temp is an int, so bits shifted past 0xFF are dropped by the byte cast; for
                    // i = 1 the bit reaches 0x80 after seven shifts, and table[1] becomes 0x07.
                    if ((temp & 0x80) != 0)
                    {
                        temp = (temp << 1) ^ poly;
                    }
                    else
                    {
                        temp <<= 1;
                    }
                }
                table[i] = (byte)temp;
            }
        }

        public static byte ComputeChecksum(params byte[] bytes)
        {
            byte crc = 0;
            // Null or empty input returns 0.
            if (bytes != null && bytes.Length > 0)
            {
                foreach (byte b in bytes)
                {
                    crc = table[crc ^ b];
                }
            }
            return crc;
        }
    }

    /// <summary>
    /// One step of the CRC-8 in nCRC8: continues the CRC from crc by one data byte.
    /// </summary>
    public class nCalculateCRC8
    {
        public byte u8CalCRC8(byte data, byte crc)
        {
            // With one byte the lookup index is 0 ^ (crc ^ data), so this equals table[crc ^
            // data].
            return nCRC8.ComputeChecksum((byte)(crc ^ data));
        }
    }
}
