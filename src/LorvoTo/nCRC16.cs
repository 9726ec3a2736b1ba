namespace LorvoTo
{
    public static class nCRC16
    {
        public const ushort polynomial = 0xA001;
        public static ushort[] table;

        static nCRC16()
        {
            table = new ushort[256];
            ushort value;
            ushort temp;
            // Reflected table for polynomial 0xA001, processing the byte LSB first.
            for (ushort i = 0; i < table.Length; ++i)
            {
                value = 0;
                temp = i;
                for (byte j = 0; j < 8; ++j)
                {
                    if (((value ^ temp) & 0x0001) != 0)
                    {
                        value = (ushort)((value >> 1) ^ polynomial);
                    }
                    else
                    {
                        value >>= 1;
                    }
                    temp >>= 1;
                }
                table[i] = value;
            }
        }

        /// <summary>
        /// Starts from 0 with no final XOR; null input throws.
        /// </summary>
        public static ushort ComputeChecksum(byte[] bytes)
        {
            ushort crc = 0;
            for (int i = 0; i < bytes.Length; ++i)
            {
                // Only the low byte of crc is XORed with the input to pick the table entry.
                byte index = (byte)(crc ^ bytes[i]);
                crc = (ushort)((crc >> 8) ^ table[index]);
            }
            return crc;
        }
    }


    /// <summary>
    /// CRC - 32 bit
    /// </summary>

    public class CRC32
    {
        private static readonly uint[] Table;

        // Static constructor to initialize the lookup table
        static CRC32()
        {
            Table = new uint[256];
            for (uint i = 0; i < (uint)Table.Length; i++)
            {
                uint crc = i;
                for (int j = 0; j < 8; j++)
                {
                    if ((crc & 1) != 0)
                    {
                        crc = (crc >> 1) ^ 0xEDB88320U; // Standard CRC32 polynomial
                    }
                    else
                    {
                        crc >>= 1;
                    }
                }
                Table[i] = crc;
            }
        }

        // Static method to compute CRC32 checksum for a byte array
        public static uint Compute(byte[] data)
        {
            // Starts from all ones and inverts at the end; null data throws.
            uint crc = 0xFFFFFFFF; // Initial value for CRC32

            foreach (byte b in data)
            {
                byte index = (byte)(((crc) ^ b) & 0xFF); // XOR current CRC with byte and get the corresponding table index
                crc = (crc >> 8) ^ Table[index]; // Update CRC using lookup table
            }

            return ~crc; // Final XOR to get the CRC32 value
        }
    }
}
