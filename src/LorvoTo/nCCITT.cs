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
            // MSB-first table for polynomial 0x1021, one entry per byte value.
            for (int i = 0; i < table.Length; i++)
            {
                ushort num = 0;
                ushort num2 = (ushort)(i << 8);
                for (int j = 0; j < 8; j++)
                {
                    if (((uint)(num ^ num2) & 0x8000u) != 0)
                    {
                        num = (ushort)((num << 1) ^ 0x1021);
                    }
                    else
                    {
                        num = (ushort)(num << 1);
                    }

                    num2 = (ushort)(num2 << 1);
                }

                table[i] = num;
            }
        }

        public ushort ComputeChecksum(byte[] bytes)
        {
            ushort num = initialValue;
            for (int i = 0; i < bytes.Length; i++)
            {
                byte b = bytes[i];
                // High byte of num XORed with the input selects the entry; the shifted-out top
                // byte is discarded by the ushort cast.
                num = (ushort)((num << 8) ^ table[(num >> 8) ^ (ushort)(0xFFu & b)]);
            }

            return num;
        }
    }
}
