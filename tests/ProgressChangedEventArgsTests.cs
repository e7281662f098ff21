using System;
using Xunit;

namespace Nokia.CareSuite.PlugIns.OmsiSoftwareUpdate.Tests
{
    /// <summary>
    /// The rules of a progress step that the progress dialog shows.
    /// </summary>
    public class ProgressChangedEventArgsTests
    {
        /// <summary>
        /// Both bounds are inclusive.
        /// </summary>
        /// <param name="percentage">A bound.</param>
        [Theory]
        [InlineData(0)]
        [InlineData(100)]
        public void AcceptsTheBounds(int percentage)
        {
            Assert.Equal(percentage, new ProgressChangedEventArgs(percentage, string.Empty).ProgressPercentage);
        }

        /// <summary>
        /// A percentage outside 0 to 100 is refused with the resource's message.
        /// </summary>
        /// <param name="percentage">A percentage just outside.</param>
        [Theory]
        [InlineData(-1)]
        [InlineData(101)]
        public void RefusesAPercentageOutsideTheBounds(int percentage)
        {
            var error = Assert.Throws<ArgumentException>("progressPercentage", () => new ProgressChangedEventArgs(percentage, "step"));
            Assert.StartsWith("Progress percentage must be between 0 and 100.", error.Message);
        }

        /// <summary>
        /// A null message is refused.
        /// </summary>
        [Fact]
        public void RefusesANullMessage()
        {
            Assert.Throws<ArgumentNullException>("message", () => new ProgressChangedEventArgs(50, null));
        }
    }
}
