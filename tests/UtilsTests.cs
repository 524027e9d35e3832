/*
 * Checks the set of section-length combinations that Utils.unitCombinations builds from four
 * lengths. It checks the count, the size range, that no two combinations are the same, and one
 * sample at each end.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Calrilio.ESP.Calculator.Tests
{
    public class UtilsTests
    {
        [Fact]
        public void UnitCombinationsAreEveryMultisetOfOneToTenSections()
        {
            List<List<double>> combinations = Utils.unitCombinations(new List<double> { 2, 3, 4, 5 });

            // multisets of 1…10 out of 4 lengths: C(14, 4) - 1
            Assert.Equal(1000, combinations.Count);
            Assert.All(combinations, c => Assert.InRange(c.Count, 1, 10));
            // Each combination is sorted into a key before Distinct, so the same lengths in
            // another order count as a repeat.
            Assert.Equal(1000, combinations.Select(c => string.Join("+", c.OrderBy(l => l))).Distinct().Count());
            Assert.Contains(combinations, c => c.Count == 10 && c.All(l => l == 5));
            Assert.Contains(combinations, c => c.SequenceEqual(new double[] { 2, 3 }));
        }
    }
}
