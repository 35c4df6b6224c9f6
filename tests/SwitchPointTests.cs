/*
 * Sets the fields of each switchpoint class one at a time and compares the packed Data bytes, then
 * parses bytes back into fields. Out-of-range values such as hour 24, function 0, month 13 and
 * year 100 are set afterwards, and the bytes are expected unchanged, so a refused value keeps the
 * old one.
 */
using MeterIO;
using Xunit;

// The bit layouts on the examples the classes' comments give; each setter must keep the fields
// that share its byte.
public class SwitchPointTests
{
	[Fact]
	public void DailyLayout()
	{
		var p = new CDailySwitchPoint { spHour = 13, spQuarter = 2 };
		Assert.Equal(new byte[] { 0x4D, 0x00 }, p.Data);
		p.spFunction = 8;
		p.spSeason = 2;
		p.spDayType = 3;
		Assert.Equal(new byte[] { 0xCD, 0x45 }, p.Data);
		// Hour 24 and function 0 are refused; the bytes stay as they were after the previous
		// assignments.
		p.spHour = 24;
		p.spFunction = 0;
		Assert.Equal(new byte[] { 0xCD, 0x45 }, p.Data);

		// Assigning Data sets every field at once; these bytes read back as the values set above.
		var q = new CDailySwitchPoint { Data = new byte[] { 0xCD, 0x45 } };
		Assert.Equal(new byte[] { 13, 2, 3, 2, 8 }, new[] { q.spHour, q.spQuarter, q.spDayType, q.spSeason, q.spFunction });
	}

	[Fact]
	public void YearlyLayout()
	{
		var p = new CYearlySwitchPoint { spDay = 20 };
		Assert.Equal(new byte[] { 0x40, 0x01 }, p.Data);
		p.spFunction = 10;
		p.spDayOfWeek = 7;
		p.spMonth = 12;
		Assert.Equal(new byte[] { 0x4C, 0xAF }, p.Data);
		p.spDay = 31;
		Assert.Equal(new byte[] { 0xFC, 0xAF }, p.Data);

		var q = new CYearlySwitchPoint { Data = new byte[] { 0x4C, 0xAF } };
		Assert.Equal(new byte[] { 20, 7, 12, 10 }, new[] { q.spDay, q.spDayOfWeek, q.spMonth, q.spFunction });
	}

	[Fact]
	public void NonRepeatingLayout()
	{
		var p = new CNonRepeatingSwitchPoint { spMonth = 12 };
		Assert.Equal(new byte[] { 0x00, 0x06, 0x00 }, p.Data);
		p.spYear = 99;
		p.spDay = 31;
		p.spFunction = 10;
		p.spMonth = 11;
		Assert.Equal(new byte[] { 0xE3, 0xFD, 0x0A }, p.Data);
		p.spMonth = 13;
		p.spYear = 100;
		Assert.Equal(new byte[] { 0xE3, 0xFD, 0x0A }, p.Data);

		var q = new CNonRepeatingSwitchPoint { Data = new byte[] { 0xE3, 0xFD, 0x0A } };
		Assert.Equal(new byte[] { 31, 11, 99, 10 }, new[] { q.spDay, q.spMonth, q.spYear, q.spFunction });
	}
}
