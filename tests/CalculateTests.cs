/*
 * Checks Calculate.Head and Calculate.Q against the affinity laws for a speed ratio of 3492/2910 =
 * 1.2.
 */
using Xunit;

namespace Calrilio.ESP.Calculator.Tests
{
    public class CalculateTests
    {
        [Fact]
        public void AffinityLawsScaleHeadBySpeedSquaredAndCapacityBySpeed()
        {
            // 100 stages of 4.2 m at 2910 rpm, run at 3492 rpm (×1.2)
            Assert.Equal(604.8m, Calculate.Head(100, 4.2, 2910, 3492, 1000), 9);
            // At equal speeds the head is 100 × 4.2 = 420 m whatever the last argument is, here
            // 850 against 1000 above.
            Assert.Equal(420m, Calculate.Head(100, 4.2, 2910, 2910, 850), 9);
            Assert.Equal(72, Calculate.Q(60, 2910, 3492), 9);
        }
    }
}
