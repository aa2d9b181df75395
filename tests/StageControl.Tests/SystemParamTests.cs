namespace StageControl.Tests
{
    using SystemParam;
    using Xunit;

    /// <summary>
    /// The setter rules of the system-parameter models that the property grid and the controller
    /// writes rest on: soft limits, ranges and resolutions, in both language sets.
    /// </summary>
    public class SystemParamTests
    {
        [Fact]
        public void SoftLimitsKeepCwAboveCcwAndMapNoLimitTexts()
        {
            var ja = new Ari_SysParam();
            ja.CcwSoftLimit = "-500";
            ja.CwSoftLimit = "-800";
            Assert.Equal(-499, ja.CwLimitPulse);
            ja.CwSoftLimit = "∞";
            Assert.Equal("∞", ja.CwSoftLimit);
            // Text that is no number keeps the limit set before.
            ja.CcwSoftLimit = "abc";
            Assert.Equal("-500", ja.CcwSoftLimit);

            var en = new Ari_SysParamE();
            en.CwSoftLimit = "1000";
            en.CcwSoftLimit = "2000";
            Assert.Equal(999, en.CcwLimitPulse);

            // The CRUX twins compare with the CCW limit itself: with CCW -1000, -600 is kept.
            var cru = new Cru_SysParam();
            cru.CcwSoftLimit = "-1000";
            cru.CwSoftLimit = "-600";
            Assert.Equal(-600, cru.CwLimitPulse);
            cru.CwSoftLimit = "-1200";
            Assert.Equal(-999, cru.CwLimitPulse);
            var cruE = new Cru_SysParamE();
            cruE.CcwSoftLimit = "-1000";
            cruE.CwSoftLimit = "-600";
            Assert.Equal(-600, cruE.CwLimitPulse);
            cruE.CcwSoftLimit = "-1OOO";
            cruE.CwSoftLimit = "-6OO";
            Assert.Equal(new[] { -1000, -600 }, new[] { cruE.CcwLimitPulse, cruE.CwLimitPulse });
        }

        [Fact]
        public void RangeAndResolutionSettersIgnoreValuesOutsideTheirRules()
        {
            var ja = new Ari_SysParam();
            ja.PermitRange = 10000;
            ja.PermitRange = 10001;
            Assert.Equal(10000, ja.PermitRange);
            ja.Resolution = 0.002;
            ja.Resolution = 0;
            Assert.Equal(0.002, ja.Resolution);

            var en = new Ari_SysParamE();
            en.Resolution = -0.5;
            en.Resolution = 0;
            Assert.Equal(-0.5, en.Resolution);
        }
    }
}
