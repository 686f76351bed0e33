/*
 * Checks BitOperator's flag helpers for byte arrays, int and long: setting, clearing and reading
 * one bit by index, and how out-of-range indexes and a null array are handled.
 */
using Xunit;

public class BitOperatorTests
{
    [Fact]
    public void ByteArrayFlags()
    {
        byte[] bits = new byte[2];
        // Bit 10 falls in byte 10 / 8 = 1 at position 10 % 8 = 2, so that byte becomes 4.
        Assert.True(BitOperator.SetBitFlag(bits, 10, true));
        Assert.Equal(4, bits[1]);
        Assert.True(BitOperator.GetBitFlag(bits, 10));
        Assert.True(BitOperator.SetBitFlag(bits, 10, false));
        Assert.False(BitOperator.GetBitFlag(bits, 10));
        // Two bytes hold bits 0 to 15, so 16 and -1 are refused and leave the array as it was; the
        // final check sees both bytes back at zero.
        Assert.False(BitOperator.SetBitFlag(bits, 16, true));
        Assert.False(BitOperator.SetBitFlag(bits, -1, true));
        Assert.False(BitOperator.GetBitFlag(bits, 16));
        Assert.False(BitOperator.GetBitFlag(null, 0));
        Assert.Equal(new byte[2], bits);
    }

    [Fact]
    public void IntFlags()
    {
        // Bit 31 is the int sign bit; index 32 is out of range and returns the value unchanged.
        int value = BitOperator.SetBitFlag(0, 31, true);
        Assert.True(BitOperator.GetBitFlag(value, 31));
        Assert.Equal(0, BitOperator.SetBitFlag(value, 31, false));
        Assert.Equal(value, BitOperator.SetBitFlag(value, 32, true));
        Assert.False(BitOperator.GetBitFlag(-1, 32));
    }

    [Fact]
    public void LongFlags()
    {
        long value = BitOperator.SetBitFlag(0L, 40, true);
        Assert.Equal(1L << 40, value);
        Assert.True(BitOperator.GetBitFlag(value, 40));
        Assert.False(BitOperator.GetBitFlag(value, 8));
        Assert.Equal(0L, BitOperator.SetBitFlag(value, 40, false));
        Assert.Equal(value, BitOperator.SetBitFlag(value, 64, true));
        Assert.False(BitOperator.GetBitFlag(-1L, 64));
    }
}
