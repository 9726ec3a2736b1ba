using System;
using System.IO;
using System.IO.Ports;

namespace LorvoTo
{
    /// <summary>
    /// XMODEM sender for the firmware upload over the already open UPS port.
    /// Variant: 128-byte SOH blocks only (no 1K STX), block numbers start at 1 and wrap 255 -> 0,
    /// the last block is padded with 0x1A. The whole file is sent (header, payload, SHA-256).
    /// The receiver's start character picks the check: 'C' (0x43) -> CRC-16/XMODEM (nCCITT with
    /// InitialCrcValue.Zeros), sent high byte first; NAK (0x15) -> 8-bit sum (nCheckSum.Normal).
    /// ACK (0x06) takes a block, NAK sends it again (up to 10 times), one CAN (0x18) stops the
    /// upload. EOT (0x04) must be ACKed for the upload to count as done.
    /// </summary>
    public static class XmodemLib
    {
        private const byte SOH = 0x01;
        private const byte EOT = 0x04;
        private const byte ACK = 0x06;
        private const byte NAK = 0x15;
        private const byte CAN = 0x18;
        private const byte CRC_START = 0x43; // 'C'
        private const byte PAD = 0x1A;

        private const int BlockSize = 128;
        private const int MaxRetry = 10;
        private const int StartTimeout = 60000; // Wait for the receiver's 'C' or NAK
        private const int ReplyTimeout = 10000; // Wait for the ACK or NAK of one block

        /// <summary>
        /// Returns true only when every block and the EOT were ACKed. Never throws: a missing file,
        /// a port error, a timeout, a CAN or too many NAKs all give false. Progress goes to
        /// form.UpdateFWPercent from 0 to 100. port.ReadTimeout is changed; the caller sets it back.
        /// </summary>
        public static bool SendFile(MainForm form, string path, SerialPort port)
        {
            bool bResult = false;

            try
            {
                byte[] fileBytes = File.ReadAllBytes(path);
                int blockCount = (fileBytes.Length + BlockSize - 1) / BlockSize;
                int percent = 0;

                form.UpdateFWPercent(percent);

                int start = WaitStart(port);

                if (start == CRC_START || start == NAK)
                {
                    bool useCrc = (start == CRC_START);
                    nCCITT crc16 = new nCCITT(InitialCrcValue.Zeros);
                    byte[] data = new byte[BlockSize];
                    byte[] packet = new byte[3 + BlockSize + (useCrc ? 2 : 1)];
                    byte blockNumber = 1;
                    int reply = ACK;

                    for (int block = 0; block < blockCount && reply == ACK; block++)
                    {
                        int offset = block * BlockSize;
                        int count = Math.Min(BlockSize, fileBytes.Length - offset);

                        for (int i = 0; i < BlockSize; i++)
                            data[i] = (i < count) ? fileBytes[offset + i] : PAD;

                        packet[0] = SOH;
                        packet[1] = blockNumber;
                        packet[2] = (byte)(255 - blockNumber);
                        Array.Copy(data, 0, packet, 3, BlockSize);

                        if (useCrc)
                        {
                            ushort crc = crc16.ComputeChecksum(data);
                            packet[3 + BlockSize] = (byte)(crc >> 8);
                            packet[4 + BlockSize] = (byte)(crc & 0xFF);
                        }
                        else
                        {
                            packet[3 + BlockSize] = nCheckSum.Normal(data);
                        }

                        reply = SendUntilAck(port, packet);

                        if (reply == ACK)
                        {
                            blockNumber++;

                            // Only changes are reported, so at most 100 Invoke calls reach the UI.
                            int per = (block + 1) * 100 / blockCount;
                            if (per != percent)
                            {
                                percent = per;
                                form.UpdateFWPercent(percent);
                            }
                        }
                    }

                    if (reply == ACK)
                        reply = SendUntilAck(port, new byte[] { EOT });

                    if (reply == ACK)
                    {
                        bResult = true;
                    }
                    else if (reply != CAN)
                    {
                        // The sender gives up (timeout or too many NAKs): tell the receiver.
                        port.Write(new byte[] { CAN, CAN }, 0, 2);
                    }
                }
            }
            catch (Exception)
            {
                bResult = false;
            }

            return bResult;
        }

        /// <summary>
        /// Returns 'C', NAK or CAN, or -1 when none came within StartTimeout. Other bytes, such as
        /// a late reply left in the input buffer, are skipped.
        /// </summary>
        private static int WaitStart(SerialPort port)
        {
            DateTime limit = DateTime.Now.AddMilliseconds(StartTimeout);
            int c = -1;

            port.ReadTimeout = 1000;

            while (DateTime.Now < limit)
            {
                c = ReadByte(port);

                if (c == CRC_START || c == NAK || c == CAN)
                    return c;
            }

            return -1;
        }

        /// <summary>
        /// Writes the packet and sends it again on each NAK, up to MaxRetry times. Returns ACK, CAN,
        /// NAK (retries used up) or -1 (no reply within ReplyTimeout). Other bytes are skipped, e.g.
        /// a 'C' the receiver sent before block 1 reached it.
        /// </summary>
        private static int SendUntilAck(SerialPort port, byte[] packet)
        {
            int reply = NAK;

            port.ReadTimeout = ReplyTimeout;

            for (int retry = 0; retry < MaxRetry && reply == NAK; retry++)
            {
                port.Write(packet, 0, packet.Length);

                do
                {
                    reply = ReadByte(port);
                }
                while (reply != ACK && reply != NAK && reply != CAN && reply != -1);
            }

            return reply;
        }

        /// <summary>
        /// One byte, or -1 when nothing came within port.ReadTimeout.
        /// </summary>
        private static int ReadByte(SerialPort port)
        {
            try
            {
                return port.ReadByte();
            }
            catch (TimeoutException)
            {
                return -1;
            }
        }
    }
}
