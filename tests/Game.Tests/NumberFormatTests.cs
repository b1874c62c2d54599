/*
 * Checks that formatNum keeps 999 whole and shortens thousands and millions to one decimal.
 */
using Xunit;

public class NumberFormatTests
{
    [Fact]
    public void CountsShortenByThousandsAndMillions()
    {
        Assert.Equal("999", NumberFormatUtils.formatNum(999));
        Assert.Equal("1.5K", NumberFormatUtils.formatNum(1500));
        Assert.Equal("2.3M", NumberFormatUtils.formatNum(2345678));
    }
}
