/*
 * Frames packets over a serial port opened as 8 data bits, no parity and one stop bit, with 1 s
 * read and write timeouts. A packet goes out as a command byte, a length byte, that many data
 * bytes and a final CRC-8. That CRC is computed over every byte before it, one byte at a time
 * through nCalculateCRC8. Send and Receive return false on a closed port, so Open must succeed
 * first, and they store the last exception message in ErrorString instead of throwing. Receive
 * does not verify the CRC; callers check it with IsCorrectCheckSum.
 */
using System;
using System.IO.Ports;
using System.Threading;

namespace LorvoTo
{
    /// <summary>
    /// My Serial Port Controller Class
    /// </summary>
    public class mySerialPortCtrl
    {
        public SerialPort Port;
        protected string PortName;
        protected SerialPortBaudrate Baudrate;
        protected string ErrorString;

        private nCalculateCRC8 nCRC8;

        /// <summary>
        /// Stores the port name and 115200 baud for Open to apply later; the port stays closed
        /// until Open runs.
        /// </summary>
        public mySerialPortCtrl(string name)
        {
            this.PortName = name;
            this.Baudrate = SerialPortBaudrate.BR115200;
            this.Port = new SerialPort();
            this.nCRC8 = new nCalculateCRC8();
        }

        /// <summary>
        /// Assigns only the port object; PortName, Baudrate and nCRC8 keep their default values.
        /// </summary>
        public mySerialPortCtrl()
        {
            this.Port = new SerialPort();
        }

        public int Open()
        {
            // Returns 0 when the port was opened or was already open, 1 when access is denied, 2
            // on an I/O error and 3 on an invalid operation; any other exception from the setup or
            // Open propagates to the caller.
            int Result = -1;

            try
            {
                // Settings are applied only while the port is closed, so calling Open on an open
                // port changes nothing.
                if(!Port.IsOpen)
                {
                    this.Port.PortName = this.PortName;
                    this.Port.BaudRate = this.GetBaudrate(Baudrate);
                    this.Port.DataBits = 8;
                    this.Port.StopBits = StopBits.One;
                    this.Port.Parity = Parity.None;
                    this.Port.ReadTimeout = 1000; //1초 timeout 설정
                    this.Port.WriteTimeout = 1000; //1초 timeout 설정
                    this.Port.Open();
                    Result = 0;
                    Thread.Sleep(100);
                }
                else
                {
                    Result = 0;
                }
            }
            catch(UnauthorizedAccessException)
            {
                Result = 1;
            }
            catch(System.IO.IOException)
            {
                Result = 2;
            }
            catch( System.InvalidOperationException)
            {
                Result = 3;
            }

            return Result;
        }

        public bool Close()
        {
            bool bClosed = true;

            if (this.Port.IsOpen)
            {
                try
                {
                    Port.DiscardInBuffer();
                    Port.DiscardOutBuffer();
                    Port.Close();
                }
                catch(Exception e)
                {
                    bClosed = false;
                    this.ErrorString = e.Message;
                }
            }

            // Dispose runs even when the port was already closed or closing threw; the return
            // value reports only the close step.
            Port.Dispose();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            return bClosed;
        }
        public bool IsOpen
        {
            get { return Port.IsOpen; }
        }

        public void DiscardInBuffer()
        {
            Port.DiscardInBuffer();
        }

        public void DiscardOutBuffer()
        {
            Port.DiscardOutBuffer();
        }

        public bool Send(Packet pkt)
        {
            bool bResult = false;
            // For u8PckLength 2 the buffer is 5 bytes, [cmd, 2, d0, d1, crc]; the data slots stay
            // zero when u8DataBuffer is null.
            byte[] buffer = new byte[pkt.u8PckLength + 3];

            buffer[0] = pkt.u8Command;
            buffer[1] = pkt.u8PckLength;

            if (pkt.u8DataBuffer != null)
                for (int i = 0; i < pkt.u8DataBuffer.Length; i++)
                    buffer[2 + i] = pkt.u8DataBuffer[i];

            // The running CRC starts from zero, whatever u8PacketCrc pkt arrives with; since pkt is
            // passed by value the caller's copy keeps its old value.
            pkt.u8PacketCrc = 0;
            // Each step feeds the previous CRC back in, so the result depends on byte order as
            // well as byte values.
            for (int i = 0; i < buffer.Length - 1; i++) //Header + Data 까지만 CRC 계산 해야함. CRC Byte는 계산에서 빠져야하기 때문
                pkt.u8PacketCrc = nCRC8.u8CalCRC8(buffer[i], pkt.u8PacketCrc); 

            buffer[buffer.Length - 1] = pkt.u8PacketCrc;


            // Gives false when the port is closed or the write throws, including a write timeout.
            if (Send(buffer, buffer.Length))
                bResult = true;

            return bResult;
        }

        private bool Send(byte[] value, int size)
        {
            bool bSent = false;

            // Null data, zero size or a closed port give false without touching ErrorString; only
            // a thrown write exception records its message.
            if (value != null && size != 0 && this.Port.IsOpen)
            {
                try
                {
                    Port.Write(value, 0, size);
                    bSent = true;
                }
                catch (Exception e)
                {
                    this.ErrorString = e.Message;
                }
            }

            return bSent;
        }

        public bool Receive(ref Packet pkt)
        {
            bool bReceive = false;

            byte[] Header = new byte[2];

            if (Receive(ref Header, 2))  // Header는 2바이트가 들어 온다.
            {
                // Command and length are written into pkt before the remaining bytes arrive, so a
                // false return can still leave them changed.
                pkt.u8Command = Header[0];
                pkt.u8PckLength = Header[1];


                if (pkt.u8PckLength > 0)  // Data
                {
                    byte[] readBuffer = new byte[pkt.u8PckLength + 1]; // 이시리얼 패킷의 데이터프레임 길이만큼 + 1을 해서 readBuffer를 할당해준다. 마지막 1 은 CRC를 위해.
                    if (Receive(ref readBuffer, readBuffer.Length))
                    {
                        pkt.u8DataBuffer = new byte[pkt.u8PckLength];

                        // For length 3 the read is 4 bytes: data at indices 0 to 2 and the CRC at
                        // index 3.
                        for (int i = 0; i < readBuffer.Length - 1; i++)  // 마지막 CRC Byte 제외
                            pkt.u8DataBuffer[i] = readBuffer[i];

                        pkt.u8PacketCrc = readBuffer[readBuffer.Length - 1];  // CRC Byte 빼고 

                        bReceive = true;
                    }
                }
                else // No Data
                {
                    // Reusing Header replaces it with a new one-byte array; pkt.u8DataBuffer is
                    // left as it was in this branch.
                    if (Receive(ref Header, 1))  // CRC Byte
                    {
                        pkt.u8PacketCrc = Header[0]; //CRC byte는 아직 계산 하지 말아야 한다.
                        bReceive = true;
                    }
                }
            }

            return bReceive;
        }

        private bool Receive(ref byte[] value, int size)
        {
            bool bReceive = false;
            int ReadSize = 0;
            // A separate buffer is filled so that value is replaced only after all size bytes
            // arrive; on failure the caller's array is unchanged.
            byte[] readBuffer = new byte[size];

            if (this.Port.IsOpen)
            {
                try
                {
                    // Read may return fewer bytes than requested, so the loop asks for the
                    // remainder; each Read waits at most the 1 s ReadTimeout, and a timeout throws
                    // and ends the loop in the catch.
                    while (ReadSize < size)
                    {
                        int iDiffSize = size - ReadSize;

                        ReadSize += Port.Read(readBuffer, ReadSize, iDiffSize);
                    }

                    if (ReadSize == size)
                    {
                        value = readBuffer;
                        bReceive = true;
                    }
                }
                catch (Exception e)
                {
                    this.ErrorString = e.Message;
                }
            }

            return bReceive;
        }

        public byte GetCheckSum(Packet pkt)
        {
            byte u8CheckSum = 0;

            // Uses the same layout as Send and leaves the last slot zero; the loop stops before
            // it, so only command, length and data enter the CRC.
            byte[] buffer = new byte[pkt.u8PckLength + 3]; //data + (command + length +CRC)
            
            buffer[0] = pkt.u8Command;
            buffer[1] = pkt.u8PckLength;

            if (pkt.u8DataBuffer != null)
                for (int i = 0; i < pkt.u8DataBuffer.Length; i++)
                    buffer[2 + i] = pkt.u8DataBuffer[i];


            // Like Send this starts from 0, so it matches a received CRC computed from a zero
            // seed.
            for (int i = 0; i < buffer.Length - 1; i++)
                u8CheckSum = nCRC8.u8CalCRC8(buffer[i], u8CheckSum);

            return u8CheckSum;
        }

        public bool IsCorrectCheckSum(Packet pkt)
        {
            bool bCorrect = false;

            // Recomputes the CRC from command, length and data and compares it with the received
            // CRC byte.
            if (pkt.u8PacketCrc == GetCheckSum(pkt))
                bCorrect = true;

            return bCorrect;
        }

        private int GetBaudrate(SerialPortBaudrate baudrate)
        {
            int nBaudrate;

            // Values outside the listed cases fall back to 38400.
            switch (baudrate)
            {
                case SerialPortBaudrate.BR9600:
                    nBaudrate = 9600;
                    break;
                case SerialPortBaudrate.BR14400:
                    nBaudrate = 14400;
                    break;
                case SerialPortBaudrate.BR19200:
                    nBaudrate = 19200;
                    break;
                case SerialPortBaudrate.BR38400:
                    nBaudrate = 38400;
                    break;
                case SerialPortBaudrate.BR57600:
                    nBaudrate = 57600;
                    break;
                case SerialPortBaudrate.BR115200:
                    nBaudrate = 115200;
                    break;
                default:
                    nBaudrate = 38400;
                    break;
            }

            return nBaudrate;
        }
    }
    /// <summary>
    /// Packet Data Structure
    /// </summary>
    public struct Packet
    {
        public byte u8Command;
        /// <summary>
        /// As a byte, the length limits data to 255 bytes, so a frame is at most 258 bytes.
        /// </summary>
        public byte u8PckLength;
        public byte[] u8DataBuffer;
        public byte u8PacketCrc;

        /// <summary>
        /// Allocates buffersize data bytes and sets the length to match; a default Packet instead
        /// has a null buffer, which Send and GetCheckSum treat as all-zero data.
        /// </summary>
        public Packet(byte buffersize)
        {
            this.u8Command = 0;
            this.u8PckLength = buffersize;
            this.u8DataBuffer = new byte[buffersize];
            this.u8PacketCrc = 0;
        }
    }
}
