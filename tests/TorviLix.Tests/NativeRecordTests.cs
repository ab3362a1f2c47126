/*
 * Round-trips two native record types through raw buffers and checks the byte layout, the cut of
 * the text field and the reset after a read from a buffer that is too short.
 */
using TorviLix;
using Xunit;

namespace TorviLix.Tests
{
    public class NativeRecordTests
    {
        [Fact]
        public unsafe void KQvL02PointRoundTripsThroughNativeRecord()
        {
            byte* buf = stackalloc byte[14];
            CkQvL02Point point = new CkQvL02Point();
            point.kValue = "K1234567";
            point.qv = 12.5f;
            point.L02 = -3f;
            Assert.True(point.writeNativeItem(buf, CkQvL02Point.attItemLen()));
            // The float after the text field sits at offset 6, so the text field takes the first
            // six bytes.
            Assert.Equal(12.5f, *(float*)(buf + 6));

            CkQvL02Point read = new CkQvL02Point();
            Assert.True(read.readNativeItem(buf, 14));
            // The eight-character value comes back cut to the six bytes of its field.
            Assert.Equal("K12345", read.kValue);
            Assert.Equal(12.5f, read.qv);
            Assert.Equal(-3f, read.L02);

            // A length one byte short of the 14-byte record makes the read fail and clears the
            // fields read before.
            Assert.False(read.readNativeItem(buf, 13));
            Assert.Equal("", read.kValue);
            Assert.Equal(0f, read.qv);
            Assert.Equal(0f, read.L02);
        }

        [Fact]
        public unsafe void ParamCorrectionRoundTripsThroughNativeRecord()
        {
            byte* buf = stackalloc byte[18];
            for (int i = 0; i < 18; i++)
            {
                // Filling with 0xFF lets the test see that the write pads the rest of the text
                // field with NULs.
                buf[i] = 0xFF;
            }
            CQpdParamCorrection correction = new CQpdParamCorrection();
            correction.value = "é1";
            correction.kDp = 1.5f;
            correction.kLw = -2;
            correction.kdLw = 7;
            correction.kL02 = 0.25f;
            Assert.True(correction.writeNativeItem(buf, CQpdParamCorrection.attItemLen()));
            Assert.Equal(new byte[] { 0xE9, (byte)'1', 0, 0, 0, 0 }, new System.ReadOnlySpan<byte>(buf, 6).ToArray());

            CQpdParamCorrection read = new CQpdParamCorrection();
            Assert.True(read.readNativeItem(buf, 18));
            Assert.Equal("é1", read.value);
            Assert.Equal(1.5f, read.kDp);
            Assert.Equal(-2, read.kLw);
            Assert.Equal(7, read.kdLw);
            Assert.Equal(0.25f, read.kL02);

            Assert.False(read.readNativeItem(buf, 17));
            Assert.Equal("", read.value);
            Assert.Equal(0f, read.kL02);
        }
    }
}
