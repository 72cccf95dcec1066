/*
 * Exposes the High and Low bytes of whichever ICrc it is given, reading that object on each
 * access.
 */
namespace Advanced.Checksum
{
    public class Crc
    {
        private ICrc crc;

        public byte High
        {
            get { return crc.High; }
        }

        public byte Low
        {
            get { return crc.Low; }
        }

        public Crc(ICrc crc)
        {
            this.crc = crc;
        }

    }
}
