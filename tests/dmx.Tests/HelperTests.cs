/*
 * Checks Helper.ValidateNumber and ValidateNumberWithUnit against blanks, signs, stray letters,
 * range bounds and a seconds suffix, with both flags set to true.
 */
using dmx;
using Xunit;

namespace dmx.Tests
{
    public class HelperTests
    {
        [Fact]
        public void ValidateNumberChecksEmptyPatternAndRange()
        {
            Assert.False(Helper.ValidateNumber(true, true, 1, 512, " "));
            Assert.False(Helper.ValidateNumber(true, true, 1, 512, "-1"));
            Assert.False(Helper.ValidateNumber(true, true, 1, 512, "12a"));
            Assert.True(Helper.ValidateNumber(true, true, 1, 512, "1"));
            Assert.True(Helper.ValidateNumber(true, true, 1, 512, "+512"));
            // Both bounds are inclusive: 1 and "+512" pass, while 0 and 513 fail.
            Assert.False(Helper.ValidateNumber(true, true, 1, 512, "0"));
            Assert.False(Helper.ValidateNumber(true, true, 1, 512, "513"));
        }

        [Fact]
        public void ValidateNumberSkipsRangeWhenMaxNotAboveMin()
        {
            // With max 0 not above min 0, no range is applied, so 99999 still passes.
            Assert.True(Helper.ValidateNumber(true, true, 0, 0, "99999"));
        }

        [Fact]
        public void ValidateNumberWithUnitReadsSeconds()
        {
            Assert.True(Helper.ValidateNumberWithUnit(true, true, 0, 300, "15 s"));
            Assert.True(Helper.ValidateNumberWithUnit(true, true, 0, 300, "300s"));
            Assert.False(Helper.ValidateNumberWithUnit(true, true, 0, 300, "301 s"));
            // The "s" suffix is required, though a space before it is optional.
            Assert.False(Helper.ValidateNumberWithUnit(true, true, 0, 300, "15"));
        }
    }
}
