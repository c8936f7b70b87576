/*
 * Checks the text validators and converters on accepted values, on edge values such as zero and
 * range limits, and on text that is not a number, time or date.
 */
using Xunit;

namespace TrainBill.Tests
{
    /// <summary>
    /// The input rules every form checks its text boxes with.
    /// </summary>
    public class UtilitiesTests
    {
        [Fact]
        public void IsPositiveInt_AcceptsWholeNumbersFromZero()
        {
            Assert.True(Utilities.IsPositiveInt("0"));
            Assert.True(Utilities.IsPositiveInt("250"));
            // Zero is allowed, but a minus sign, a decimal comma and a value past the int range
            // (three billion) are not.
            Assert.False(Utilities.IsPositiveInt("-1"));
            Assert.False(Utilities.IsPositiveInt("2,5"));
            Assert.False(Utilities.IsPositiveInt("3000000000"));
            Assert.False(Utilities.IsPositiveInt("zehn"));
            Assert.False(Utilities.IsPositiveInt(""));
        }

        [Fact]
        public void IsPositiveDouble_AcceptsCommaDecimalsFromZero()
        {
            Assert.True(Utilities.IsPositiveDouble("12,5"));
            Assert.True(Utilities.IsPositiveDouble("0"));
            // Comma decimals pass under the German culture; negatives do not, even those above
            // minus one.
            Assert.False(Utilities.IsPositiveDouble("-0,5"));
            Assert.False(Utilities.IsPositiveDouble("km"));
        }

        [Fact]
        public void IsTimeSpan_AcceptsDurationsButNotPlainNumbersOrZero()
        {
            Assert.True(Utilities.IsTimeSpan("02:30"));
            // A bare number is not taken as a duration, and a zero duration is refused as well.
            Assert.False(Utilities.IsTimeSpan("5"));
            Assert.False(Utilities.IsTimeSpan("00:00"));
            Assert.False(Utilities.IsTimeSpan("zwei Stunden"));
        }

        [Fact]
        public void IsCurrency_AcceptsAtMostTwoDecimalsWithOrWithoutEuroSign()
        {
            Assert.True(Utilities.IsCurrency("19,99"));
            // A trailing euro sign is allowed; a third decimal place is not.
            Assert.True(Utilities.IsCurrency("19,99 €"));
            Assert.True(Utilities.IsCurrency("4,35"));
            Assert.True(Utilities.IsCurrency("0,29"));
            Assert.True(Utilities.IsCurrency("12"));
            Assert.False(Utilities.IsCurrency("12,345"));
            Assert.False(Utilities.IsCurrency("-5"));
            Assert.False(Utilities.IsCurrency("zwölf €"));
        }

        [Fact]
        public void IsBetween_ComparesHoursAndMinutesInclusive()
        {
            // Both ends of the range count as inside.
            Assert.True(Utilities.IsBetween("08:00", "10:00", "08:00"));
            Assert.True(Utilities.IsBetween("08:00", "10:00", "10:00"));
            Assert.True(Utilities.IsBetween("00:00", "23:59", "14:15"));
            Assert.False(Utilities.IsBetween("08:00", "10:00", "10:01"));
            // With the start later than the end, 23:00 is not counted as inside, so the range is
            // not read as crossing midnight.
            Assert.False(Utilities.IsBetween("22:00", "02:00", "23:00"));
            Assert.False(Utilities.IsBetween("08:00", "10:00", ""));
        }

        [Fact]
        public void Wochentag_GivesTheGermanWeekdayOfADate()
        {
            Assert.Equal("Samstag", Utilities.Wochentag("01.01.2022"));
            // A long form with a leading weekday name is read as well.
            Assert.Equal("Montag", Utilities.Wochentag("Montag, 3. Januar 2022"));
        }

        [Fact]
        public void TryToConvertToDate_TellsDatesFromOtherText()
        {
            Assert.True(Utilities.TryToConvertToDate("24.12.2026"));
            // A day that February lacks is refused, even though the format matches.
            Assert.False(Utilities.TryToConvertToDate("31.02.2026"));
            Assert.False(Utilities.TryToConvertToDate("morgen"));
        }

        [Fact]
        public void TryToConvertToInt_GivesZeroForUnreadableText()
        {
            Assert.Equal(42, Utilities.TryToConvertToInt("42"));
            // Text that is not a whole number, such as a comma value or an empty string, gives
            // zero.
            Assert.Equal(0, Utilities.TryToConvertToInt("4,2"));
            Assert.Equal(0, Utilities.TryToConvertToInt(""));
        }
    }
}
