/*
 * Defines the high and low bytes of a 16-bit checksum that Crc reads.
 */
namespace Advanced.Checksum
{
    public interface ICrc
    {
        byte High { get; }

        byte Low { get; }
    }
}
