/*
 * Three byte checksums built on a sum that wraps modulo 256.
 */
namespace LorvoTo
{
    public static class nCheckSum
    {
        public static byte Normal(byte[] bytes)
        {
            byte sum = 0;
            for (int i = 0; i < bytes.Length; ++i)
            {
                sum += bytes[i];
            }
            return sum;
        }

        public static byte Compute1Complement(byte[] bytes)
        {
            byte sum = 0;

            // 바이트 배열의 모든 바이트를 합산
            for (int i = 0; i < bytes.Length; ++i)
            {
                sum += bytes[i];
            }

            // 합산된 값을 1의 보수로 변환
            sum = (byte)~sum;

            return sum;
        }

        public static byte Compute2Complement(byte[] bytes)
        {
            byte complement_1 = Compute1Complement(bytes);

            // Adding this result to the plain sum gives 0; for a sum of 0x01 the one's complement
            // is 0xFE and this returns 0xFF.
            return (byte)(complement_1 + 1);
        }
    }
}
