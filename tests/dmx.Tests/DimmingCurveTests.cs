/*
 * Pins the dimming curves from a 0 to 100 level to 8-bit and 16-bit output, and the NTC lookups
 * between temperature and voltage, at both ends and at a middle point.
 */
using dmx;
using Xunit;

namespace dmx.Tests
{
    public class DimmingCurveTests
    {
        [Fact]
        public void LinearCurve()
        {
            Assert.Equal(0, DimmingCurve.Get8BitLinearValue(0));
            // Half of 255 is 127.5 and half of 65535 is 32767.5, and both are rounded up.
            Assert.Equal(128, DimmingCurve.Get8BitLinearValue(50));
            Assert.Equal(255, DimmingCurve.Get8BitLinearValue(100));
            Assert.Equal(0, DimmingCurve.Get16BitLinearValue(0));
            Assert.Equal(32768, DimmingCurve.Get16BitLinearValue(50));
            Assert.Equal(65535, DimmingCurve.Get16BitLinearValue(100));
        }

        [Fact]
        public void GammaCurve()
        {
            Assert.Equal(0, DimmingCurve.GetGamma8BitValue(0));
            // Gamma lifts the middle, giving 186 at 50 rather than 128; the log curve lifts it
            // more, giving 86 already at 1 and 230 at 50.
            Assert.Equal(186, DimmingCurve.GetGamma8BitValue(50));
            Assert.Equal(255, DimmingCurve.GetGamma8BitValue(100));
            Assert.Equal(0, DimmingCurve.GetGamma16BitValue(0));
            Assert.Equal(47824, DimmingCurve.GetGamma16BitValue(50));
            Assert.Equal(65535, DimmingCurve.GetGamma16BitValue(100));
        }

        [Fact]
        public void LogCurve()
        {
            Assert.Equal(0, DimmingCurve.GetLog8BitValue(0));
            Assert.Equal(86, DimmingCurve.GetLog8BitValue(1));
            Assert.Equal(230, DimmingCurve.GetLog8BitValue(50));
            Assert.Equal(255, DimmingCurve.GetLog8BitValue(100));
            Assert.Equal(0, DimmingCurve.GetLog16BitValue(0));
            Assert.Equal(65535, DimmingCurve.GetLog16BitValue(100));
        }

        [Fact]
        public void NtcLookups()
        {
            Assert.Equal(776, DimmingCurve.GetNtcVMapByT(25));
            // 776 maps back to 25, and 770 also gives 25, so nearby voltages resolve to the same
            // temperature; 817 throws.
            Assert.Equal(25, DimmingCurve.GetNtcTMapByV((ushort)776));
            Assert.Equal(25, DimmingCurve.GetNtcTMapByV((ushort)770));
            Assert.ThrowsAny<System.Exception>(() => DimmingCurve.GetNtcTMapByV((ushort)817));
            // The int overload gives the same 25 as the ushort one.
            Assert.Equal(25, DimmingCurve.GetNtcTMapByV(776));
        }
    }
}
