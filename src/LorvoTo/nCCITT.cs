/*
 * Computes a table-driven CRC-16 with polynomial 0x1021, processed most significant bit first,
 * from a starting value the caller chooses. The constructor fills the 256-entry table once, and
 * ComputeChecksum then handles one byte per lookup.
 */
namespace LorvoTo
{
    public class nCCITT
    {
        private const ushort poly = 0x1021;

        private ushort initialValue;

        private ushort[] table = new ushort[byte.MaxValue + 1];



        public nCCITT(InitialCrcValue initialValue)
        {
            this.initialValue = (ushort)initialValue;
            for (int i = 0; i < table.Length; i++)
            {
                ushort crc = 0;
                // Placing the index in the high byte lets the loop divide it bit by bit; for i = 1
                // the set bit reaches 0x8000 at j = 7, and table[1] becomes 0x1021.
                ushort data = (ushort)(i << 8);
                for (int j = 0; j < 8; j++)
                {
                    if (((crc ^ data) & 0x8000) != 0)
                    {
                        crc = (ushort)((crc << 1) ^ poly);
                    }
                    else
                    {
                        crc = (ushort)(crc << 1);
                    }

                    data = (ushort)(data << 1);
                }

                table[i] = crc;
            }
        }

        public ushort ComputeChecksum(byte[] bytes)
        {
            // An empty array returns the initial value unchanged.
            ushort crc = initialValue;
            for (int i = 0; i < bytes.Length; i++)
            {
                // High byte of crc XORed with the input selects the entry; the shifted-out top
                // byte is discarded by the ushort cast.
                crc = (ushort)((crc << 8) ^ table[(crc >> 8) ^ bytes[i]]);
            }

            return crc;
        }
    }
}
