/*
 * Checks that the CCITT CRC of the ASCII string "123456789" is 0x6F91 whether the whole stream is
 * read, the bytes are fed one at a time, or the result goes through the Crc wrapper.
 */
using System.IO;
using System.Text;
using Xunit;

namespace Advanced.Checksum.Tests
{
    public class CrcTests
    {
        private static readonly byte[] check = Encoding.ASCII.GetBytes("123456789");

        [Fact]
        public void WholeBufferGivesCheckValue()
        {
            CCITTCrc crc = new CCITTCrc(new MemoryStream(check));

            Assert.Equal(0x6F91, crc.CRCD);
            // High and Low split 0x6F91 into 0x6F and 0x91.
            Assert.Equal(0x6F, crc.High);
            Assert.Equal(0x91, crc.Low);
        }

        [Fact]
        public void RunningCrcGivesCheckValue()
        {
            // The stream is left empty because this test feeds bytes only through
            // CrcCcittInputByte.
            CCITTCrc crc = new CCITTCrc(new MemoryStream());
            // Starting from 0xFFFF lets the byte-by-byte result match the whole-stream 0x6F91.
            ushort crcd = 0xFFFF;

            foreach (byte b in check)
                crc.CrcCcittInputByte(ref crcd, b);

            Assert.Equal(0x6F91, crcd);
        }

        [Fact]
        public void CrcReadsBytesOfAnyCrc()
        {
            Crc crc = new Crc(new CCITTCrc(new MemoryStream(check)));

            Assert.Equal(0x6F, crc.High);
            Assert.Equal(0x91, crc.Low);
        }
    }
}
