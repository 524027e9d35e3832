/*
 * Checks Localization's conversions from SI units, its conversions back, and its unit names in
 * both languages. Choose saves a MeasureSettings.Units in which each quantity takes the given unit
 * if its enum has that name. One unit name therefore selects one quantity and leaves the others at
 * SI. Each test deletes the saved units in finally so the next one starts from the defaults.
 * Further tests check the rounding of converted values and the class codes used in English chart
 * titles.
 */
using System;
using Calrilio.ESP.Calculator.Properties;
using Xunit;

namespace Calrilio.ESP.Calculator.Tests
{
    public class LocalizationTests
    {
        private static void Choose(string unit)
        {
            MeasureSettings.CapacityUnit capacity;
            MeasureSettings.HeadUnit head;
            MeasureSettings.PowerUnit power;
            MeasureSettings.DencityUnit dencity;
            MeasureSettings.DiameterUnit diameter;
            MeasureSettings.PressureUnit pressure;
            // This TryParse overload is case-sensitive, so unit names must match the enum spelling
            // exactly.
            Enum.TryParse(unit, out capacity);
            Enum.TryParse(unit, out head);
            Enum.TryParse(unit, out power);
            Enum.TryParse(unit, out dencity);
            Enum.TryParse(unit, out diameter);
            Enum.TryParse(unit, out pressure);
            // a name that is no value of a quantity leaves it at its first (SI) value
            MeasureSettings.Save(new MeasureSettings.Units { Capacity = capacity, Head = head, Power = power, Dencity = dencity, Diameter = diameter, Pressure = pressure });
        }

        // SI value → shown value (and back, where the program converts back); unit names in English and Russian
        [Theory]
        [InlineData("capacity", "m3day", 100, 100, "m3/day", "м3/сут")]
        [InlineData("capacity", "bpd", 100, 628.981, "bpd", "барр/сут")]
        [InlineData("capacity", "litressec", 86.4, 1, "l/s", "л/с")]
        [InlineData("head", "m", 100, 100, "m", "м")]
        [InlineData("head", "ft", 100, 328.084, "ft", "фут")]
        [InlineData("head", "psihead", 100, 142.197, "psi", "psi")]
        [InlineData("power", "kw", 1, 1, "kW", "кВт")]
        [InlineData("power", "hp", 1, 1.34102, "hp", "л.с.")]
        [InlineData("dencity", "kgperm3", 850, 850, "kg/m3", "кг/м3")]
        [InlineData("dencity", "api", 1000, 10, "API", "API")]
        [InlineData("diameter", "mm", 92, 92, "mm", "мм")]
        [InlineData("diameter", "inch", 25.4, 1, "in", "дюйм")]
        [InlineData("pressure", "atm", 1, 1, "MPa", "МПа")]
        [InlineData("pressure", "psi", 1, 145.0377, "psi", "psi")]
        public void EachUnitConvertsFromSiAndBack(string quantity, string unit, double si, double shown, string english, string russian)
        {
            Choose(unit);
            // back stays null for power, diameter and pressure, so only the forward conversion and
            // the names are checked for them.
            Func<double> get, back = null;
            Func<string> name;
            switch (quantity)
            {
                case "capacity":
                    get = () => Localization.getCapacityValue(si);
                    back = () => Localization.setCapacityValue(shown);
                    name = Localization.getCapacityUnit;
                    break;
                case "head":
                    get = () => Localization.getHeadValue(si);
                    // Head's reverse conversion works in decimal, so the value is cast on the way
                    // in and out.
                    back = () => (double)Localization.setHeadValue((decimal)shown);
                    name = Localization.getHeadUnit;
                    break;
                case "dencity":
                    get = () => Localization.getDencityValue(si);
                    back = () => Localization.setDencityValue(shown);
                    name = Localization.getDencityUnit;
                    break;
                case "power":
                    get = () => Localization.getPowerValue(si);
                    name = Localization.getPowerUnit;
                    break;
                case "diameter":
                    get = () => Localization.getDiameterValue(si);
                    name = Localization.getDiameterUnit;
                    break;
                default:
                    get = () => Localization.getPressureValue(si);
                    name = Localization.getPressureUnit;
                    break;
            }
            try
            {
                // Examples: 100 m3/day × 6.28981 = 628.981 bpd, 86.4 m3/day is 1 l/s because a day
                // has 86400 s, and 1000 kg/m3 has specific gravity 1, so 141.5/1 − 131.5 = 10 API.
                Assert.Equal(shown, get(), 6);
                if (back != null)
                {
                    Assert.Equal(si, back(), 6);
                }
                // The name delegates read Settings.Default.Locale when called, so changing it
                // between two calls gives both languages.
                Settings.Default.Locale = "en-US";
                Assert.Equal(english, name());
                Settings.Default.Locale = "ru-RU";
                Assert.Equal(russian, name());
            }
            finally
            {
                // Deleting the saved units in finally clears them even when an assertion above
                // fails.
                MeasureSettings.Clean();
            }
        }

        [Fact]
        public void ConvertedCapacityHeadAndSectionLengthRound()
        {
            try
            {
                Choose("bpd");
                // 628.981 bpd formatted with no decimals is "629".
                Assert.Equal("629", Localization.getCapacityValue(100).ToString("f0"));
                Choose("ft");
                // Invariant culture fixes the dot in "328.1", from 328.084 ft.
                Assert.Equal("328.1", Localization.getHeadValue(100).ToString("f1", System.Globalization.CultureInfo.InvariantCulture));
                // The comparison is exact, so metersToFt must return 32.8 already rounded to one
                // decimal, not 32.8084.
                Assert.Equal(32.8, Localization.metersToFt(10));
            }
            finally
            {
                MeasureSettings.Clean();
            }
        }

        // the English chart title names a chosen pump set by class codes
        [Theory]
        [InlineData("1 Floating", "F")]
        [InlineData("2 Compression", "C")]
        [InlineData("up to 100 mg/l", "AR1")]
        [InlineData("up to 101 mg/l", "AR2")]
        [InlineData("up to 500 mg/l", "AR2")]
        [InlineData("up to 1000 mg/l", "AR3")]
        [InlineData("over 1001 mg/l", "AR4")]
        [InlineData("590", "S1")]
        [InlineData("785", "S2")]
        [InlineData("980", "S3")]
        public void EnglishTitleCodes(string text, string code)
        {
            // The prefix of the expected code selects the method: AR for solids, S for shaft
            // strength, anything else for assembly type. The data shows 101 mg/l is already AR2.
            string actual = code.StartsWith("AR") ? Localization.solidsMgToArx(text)
                : code.StartsWith("S") ? Localization.shaftMpaToSx(text)
                : Localization.typeOfAssemblyAbbr(text);
            Assert.Equal(code, actual);
        }
    }
}
