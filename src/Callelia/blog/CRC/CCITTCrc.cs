/*
 * Computes a 16-bit CRC over a memory stream's full contents in the constructor, starting from
 * 0xFFFF and passing each byte to CrcCcittInputByte, which takes its bits lowest first. The final
 * register is split into the High and Low bytes that ICrc requires, and later changes to CRCD do
 * not update them.
 */
using System;
using System.IO;

namespace Advanced.Checksum
{
    public class CCITTCrc : ICrc
    {
        private ushort crcd;
        private byte crc_high;
        private byte crc_low;

        public ushort CRCD
        {
            get { return crcd; }
            set { crcd = value; }
        }

        public byte High
        {
            get { return crc_high; }
        }

        public byte Low
        {
            get { return crc_low; }
        }

        public CCITTCrc(MemoryStream buffer)
        {
            byte[] d = buffer.ToArray();

            int c;
            crc_high = 0xFF;
            crc_low = 0xFF;

            // Builds the start value: 0xFF shifted left 8 gives 0xFF00, and adding 0xFF gives
            // 0xFFFF. An empty stream keeps this value, so High and Low both stay 0xFF.
            crcd = crc_high;
            crcd = Convert.ToUInt16(crcd << 8);
            crcd = Convert.ToUInt16(crcd + crc_low);

            for (c = 0; c < d.Length; c++ )
            {
                CrcCcittInputByte(ref crcd, d[c]);
            }
            crc_low = (byte)crcd;
            crc_high = (byte)(crcd >> 8);
        }

        /// <summary>
        /// For each bit, shifts the register right by one and, when the data bit differs from bit
        /// 0, flips bits 15, 10 and 3, which is the same as XOR with 0x8408.
        /// </summary>
        public void CrcCcittInputByte(ref ushort crcd, byte crcin)
        {        
            ushort crcl = crcd;
    
            {
                // The mask runs from 1 to 128, and reaching 256 ends the loop after eight bits.
                ushort bits_to_go, in_byt;
                bool q;
                // Bitmask walking each bit of the input byte, lowest first
                for(bits_to_go=1; bits_to_go <= 255; bits_to_go <<= 1)
                {
                    if ((crcin & bits_to_go) != 0) 
                    { // The current data bit and the lowest bit of the CRC set it
                        if ((1 & crcl) != 0)
                            q = false;
                        else
                            q = true;
                    }
                    else 
                    {
                        if ((1 & crcl) != 0)
                            q = true;
                        else
                            q = false;
                    }
        
                    // New bit 15 is q, and new bits 3 and 10 are old bits 4 and 11, inverted when
                    // q is set.
                    in_byt = 0x0000;
                    if (q)
                    {
                        in_byt = 0x8000; // This sets the high bit (bit 15), same thing as "in_byt |= q << 15"
                        if ((0x10 & crcl) == 0)
                            in_byt = Convert.ToUInt16(in_byt | 8);	// This sets bit 3 same thing as "|= (q<<3)"
                        if ((0x0800 & crcl) == 0)
                            in_byt = Convert.ToUInt16(in_byt | 1024);
                    }
                    else 
                    {
                        if((crcl & 0x0010) != 0)
                            in_byt = 8;
                        if((crcl & 0x0800) != 0)
                            in_byt = Convert.ToUInt16(in_byt | 1024);
                    }
                    crcl = Convert.ToUInt16(crcl >> 1);
                    // Clearing these bits makes the add act as an OR, so it never carries past 16
                    // bits.
                    crcl = Convert.ToUInt16(crcl & (~0x8408));	// Set bits 15, 10, 3 to 0
                    crcl = Convert.ToUInt16(crcl + in_byt);
                }
            }
            crcd = crcl;
        }
    }
}
