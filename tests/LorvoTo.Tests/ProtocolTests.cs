using System.IO;
using System.IO.Ports;
using Xunit;

namespace LorvoTo.Tests
{
    public class ProtocolTests
    {
        [Fact]
        public void SentFrameCarriesCrcThatReceiverAccepts()
        {
            var port = new mySerialPortCtrl("unused");
            var pkt = new Packet(3) { u8Command = 44 };
            pkt.u8DataBuffer[0] = 0x12; pkt.u8DataBuffer[2] = 0xFE;
            byte crc = port.GetCheckSum(pkt);
            pkt.u8PacketCrc = crc;
            Assert.True(port.IsCorrectCheckSum(pkt));
            // This flips one bit of byte 1, which was still zero, and the check must then reject
            // the packet.
            pkt.u8DataBuffer[1] ^= 0x01;
            Assert.False(port.IsCorrectCheckSum(pkt));
            // CRC-8 poly 0x07 from zero: the frame plus its CRC folds to zero.
            Assert.Equal(0, nCRC8.ComputeChecksum(44, 3, 0x12, 0, 0xFE, crc));
        }

        [Fact]
        public void PacketStillHoldingAnOldCrcIsSentWithItsOwn()
        {
            using (var ups = new StandInUps())
            {
                var port = new mySerialPortCtrl(ups.Port);
                Assert.Equal(0, port.Open());
                try
                {
                    // 0x5A is preset in the CRC field, and the test expects Send to replace it
                    // with the packet's own CRC.
                    var pkt = new Packet(0) { u8Command = 36, u8PacketCrc = 0x5A };
                    Assert.True(port.Send(pkt));
                    var reply = default(Packet);
                    Assert.True(port.Receive(ref reply)); // the UPS answers a frame only when its CRC is right
                    Assert.Equal(36, reply.u8Command);
                }
                finally
                {
                    port.Close();
                }
            }
        }
    }
}
