/*
 * Prints each command-line argument with the high and low bytes of its CCITT checksum over its
 * UTF-8 bytes.
 */
using System;
using System.IO;
using System.Text;

namespace Advanced.Checksum.Example
{
    public class Program
    {
        public static void Main(string[] args)
        {
            foreach (string arg in args)
            {
                Crc crc = new Crc(new CCITTCrc(new MemoryStream(Encoding.UTF8.GetBytes(arg))));
                // X2 pads each byte to two uppercase hex digits, so 0x6F and 0x91 print as 6F 91.
                Console.WriteLine("{0}: {1:X2} {2:X2}", arg, crc.High, crc.Low);
            }
        }
    }
}
