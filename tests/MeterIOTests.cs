/*
 * Exercises CMeterIO, which holds the meter's day types, default state, daylight-saving hours and
 * its daily, yearly and non-repeating switchpoints, and packs them into one byte image. The tests
 * check field ranges on add and the size accounting: 50 bytes with no points, 2 per daily or
 * yearly point, 3 per non-repeating point, capped at 302. They also cover packing, parsing images
 * back, the file round trip and the history lines. Points turns all points into one string of raw
 * bytes for comparison.
 */
using System;
using System.IO;
using System.Linq;
using MeterIO;
using Xunit;

public class MeterIOTests
{
	// Two daily, two yearly and two non-repeating points, day types, default state and DST hours.
	static CMeterIO Filled()
	{
		var io = new CMeterIO();
		// Day 0 gets day types 1, 2, 3 and 0 for seasons 1 to 4.
		io.setDayType(0, 1, 2, 3, 0);
		io.setDefaultState(2, 1, 0);
		io.SetDayLingtSavingTimeEnterHour(1);
		io.SetDayLingtSavingTimeExitHour(4);
		// Argument order: daily takes hour, quarter, day type, season, function; yearly takes day,
		// day of week, month, function; non-repeating takes day, month, year, function.
		io.addDailySwitchpoint(6, 1, 0, 0, 1);
		io.addDailySwitchpoint(22, 3, 3, 2, 8);
		io.addYearlySwitchpoint(31, 0, 3, 9);
		io.addYearlySwitchpoint(1, 7, 10, 1);
		io.addNonRepeatingSwitchPoint(24, 12, 30, 2);
		io.addNonRepeatingSwitchPoint(1, 1, 99, 10);
		return io;
	}

	static string Points(CMeterIO io)
	{
		var s = "";
		// Each point is written as its raw Data bytes ending in ';', so two objects compare equal
		// only when they hold the same points in the same order.
		for (byte i = 0; i < io.getDailySPCount(); i++) s += BitConverter.ToString(io.getDailySwitchpoint(i).Data) + ";";
		for (byte i = 0; i < io.getYearlySPCount(); i++) s += BitConverter.ToString(io.getYearlySwitchpoint(i).Data) + ";";
		for (byte i = 0; i < io.getNonRepeatingSPCount(); i++) s += BitConverter.ToString(io.getNonRepeatingSwitchPoint(i).Data) + ";";
		return s;
	}

	[Fact]
	public void SwitchPointsAreAddedReadAndDeleted()
	{
		var io = new CMeterIO();
		Assert.True(io.addDailySwitchpoint(13, 2, 3, 1, 5));
		Assert.True(io.addDailySwitchpoint(23, 3, 0, 3, 8));
		Assert.True(io.addYearlySwitchpoint(20, 3, 5, 9));
		Assert.True(io.addNonRepeatingSwitchPoint(31, 12, 99, 10));
		// 50 bytes with no points, plus 2 for each of the two daily points, 2 for the yearly point
		// and 3 for the non-repeating one.
		Assert.Equal(50 + 2 + 2 + 2 + 3, io.getDataSize());

		var d = io.getDailySwitchpoint(0);
		Assert.Equal(new byte[] { 13, 2, 3, 1, 5 }, new[] { d.spHour, d.spQuarter, d.spDayType, d.spSeason, d.spFunction });
		Assert.Equal(23, io.getDailySwitchpoint(1).spHour);
		var y = io.getYearlySwitchpoint(0);
		Assert.Equal(new byte[] { 20, 3, 5, 9 }, new[] { y.spDay, y.spDayOfWeek, y.spMonth, y.spFunction });
		var n = io.getNonRepeatingSwitchPoint(0);
		Assert.Equal(new byte[] { 31, 12, 99, 10 }, new[] { n.spDay, n.spMonth, n.spYear, n.spFunction });

		// Deleting index 0 moves the 23:00 point down to index 0; an index past the end gives null
		// on get and false on delete.
		Assert.True(io.delDailySwitchpoint(0));
		Assert.Equal(1, io.getDailySPCount());
		Assert.Equal(23, io.getDailySwitchpoint(0).spHour);
		Assert.Null(io.getDailySwitchpoint(1));
		Assert.False(io.delDailySwitchpoint(1));
		Assert.True(io.delYearlySwitchpoint(0));
		Assert.False(io.delYearlySwitchpoint(0));
		Assert.Null(io.getYearlySwitchpoint(0));
		Assert.True(io.delNonRepeatingSwitchpoint(0));
		Assert.False(io.delNonRepeatingSwitchpoint(0));
		Assert.Null(io.getNonRepeatingSwitchPoint(0));
		// Only the 23:00 daily point is left, so the size is 50 + 2.
		Assert.Equal(52, io.getDataSize());
	}

	/// <summary>
	/// Each row puts one field just past its accepted range. Daily: hour 24; quarter, day type or
	/// season 4; function 0 or 9. Yearly: day 32, day of week 8, month 13, function 0 or 11.
	/// Non-repeating: day 0 or 32, month 0 or 13, year 100, function 0 or 11.
	/// </summary>
	[Theory]
	[InlineData('d', 24, 0, 0, 0, 1)]
	[InlineData('d', 0, 4, 0, 0, 1)]
	[InlineData('d', 0, 0, 4, 0, 1)]
	[InlineData('d', 0, 0, 0, 4, 1)]
	[InlineData('d', 0, 0, 0, 0, 0)]
	[InlineData('d', 0, 0, 0, 0, 9)]
	[InlineData('y', 32, 0, 1, 1, 0)]
	[InlineData('y', 1, 8, 1, 1, 0)]
	[InlineData('y', 1, 0, 13, 1, 0)]
	[InlineData('y', 1, 0, 1, 0, 0)]
	[InlineData('y', 1, 0, 1, 11, 0)]
	[InlineData('n', 0, 1, 0, 1, 0)]
	[InlineData('n', 32, 1, 0, 1, 0)]
	[InlineData('n', 1, 0, 0, 1, 0)]
	[InlineData('n', 1, 13, 0, 1, 0)]
	[InlineData('n', 1, 1, 100, 1, 0)]
	[InlineData('n', 1, 1, 0, 0, 0)]
	[InlineData('n', 1, 1, 0, 11, 0)]
	public void OutOfRangeFieldsAreRefused(char kind, byte a, byte b, byte c, byte d, byte e)
	{
		var io = new CMeterIO();
		bool added = kind == 'd' ? io.addDailySwitchpoint(a, b, c, d, e)
			: kind == 'y' ? io.addYearlySwitchpoint(a, b, c, d)
			: io.addNonRepeatingSwitchPoint(a, b, c, d);
		Assert.False(added);
		// A refused add stores nothing and writes no history line.
		Assert.Equal(0, io.getDailySPCount() + io.getYearlySPCount() + io.getNonRepeatingSPCount());
		Assert.Equal(50, io.getDataSize());
		Assert.Equal(0, io.getHistoryItemsCount());
	}

	[Fact]
	public void ImageIsCappedAt302Bytes()
	{
		var io = new CMeterIO();
		// 125 daily points fill 50 + 125 × 2 = 300 bytes.
		for (int i = 0; i < 125; i++)
			Assert.True(io.addDailySwitchpoint((byte)(i % 24), 0, 0, 0, 1));
		Assert.Equal(300, io.getDataSize());
		// A 3-byte non-repeating point would make 303 bytes and is refused, whether given as
		// fields or as an object. A 2-byte yearly point still fits and brings the total to 302.
		Assert.False(io.addNonRepeatingSwitchPoint(1, 1, 0, 1));
		Assert.False(io.addNonRepeatingSwitchPoint(new CNonRepeatingSwitchPoint()));
		Assert.True(io.addYearlySwitchpoint(1, 0, 1, 1));
		Assert.Equal(302, io.getDataSize());
		Assert.False(io.addDailySwitchpoint(0, 0, 0, 0, 1));
		Assert.False(io.addDailySwitchpoint(new CDailySwitchPoint()));
		Assert.False(io.addYearlySwitchpoint(1, 0, 1, 1));
		Assert.False(io.addYearlySwitchpoint(new CYearlySwitchPoint()));
		Assert.Equal(302, io.GetIntervalsArray().Length);

		// Clearing the daily points leaves only the yearly one, 52 bytes, so a 3-byte point fits
		// again.
		io.clearDailySwitchpoints();
		Assert.Equal(52, io.getDataSize());
		Assert.True(io.addNonRepeatingSwitchPoint(1, 1, 0, 1));
	}

	[Fact]
	public void DayTypesArePackedPerSeason()
	{
		var io = new CMeterIO();
		Assert.True(io.setDayType(6, 1, 2, 3, 0));
		Assert.Equal(new byte[] { 1, 2, 3, 0 }, Enumerable.Range(0, 4).Select(s => io.getDayType(6, (byte)s)));
		// 0x39 equals 1 + (2 << 2) + (3 << 4) + (0 << 6), which is two bits per season with season
		// 1 lowest; byte 6 of the image belongs to day 6.
		Assert.Equal(0x39, io.GetIntervalsArray()[6]);
		// A day past 6 or a season past 3 reads as 0xFF; the refused sets below leave byte 6
		// unchanged.
		Assert.Equal(0xFF, io.getDayType(7, 0));
		Assert.Equal(0xFF, io.getDayType(0, 4));
		Assert.False(io.setDayType(7, 0, 0, 0, 0));
		Assert.False(io.setDayType(0, 4, 0, 0, 0));
		Assert.False(io.setDayType(0, 0, 0, 0, 4));
		Assert.Equal(0x39, io.GetIntervalsArray()[6]);
	}

	[Fact]
	public void DefaultStateIsPackedInOneByte()
	{
		var io = new CMeterIO();
		Assert.True(io.setDefaultState(2, 1, 0));
		// Byte 7 holds the default state. Tariff 2 with relay 1 on gives 0x06 = 2 + (1 << 2);
		// tariff 3 with relay 2 on gives 0x0B = 3 + (1 << 3).
		Assert.Equal(0x06, io.GetIntervalsArray()[7]);
		Assert.True(io.setDefaultState(3, 0, 1));
		Assert.Equal(0x0B, io.GetIntervalsArray()[7]);
		// getDefaultState takes its field index from FieldType; index 3 names no field and gives
		// 0xFF.
		Assert.Equal(3, io.getDefaultState((byte)FieldType.Tarif));
		Assert.Equal(0, io.getDefaultState((byte)FieldType.Relay1));
		Assert.Equal(1, io.getDefaultState((byte)FieldType.Relay2));
		Assert.Equal(0xFF, io.getDefaultState(3));
		Assert.False(io.setDefaultState(4, 0, 0));
		Assert.False(io.setDefaultState(0, 2, 0));
		Assert.False(io.setDefaultState(0, 0, 2));
		Assert.Equal(0x0B, io.GetIntervalsArray()[7]);
	}

	[Fact]
	public void IntervalsArrayParsesBack()
	{
		var io = Filled();
		byte[] image = io.GetIntervalsArray();
		// Filled holds two points of each kind: 50 + 4 + 4 + 6 = 64 bytes.
		Assert.Equal(50 + 4 + 4 + 6, image.Length);
		// Bytes 8 to 43 stay 0xFF, and bytes 44 and 45 hold the daylight-saving enter and exit
		// hours set in Filled.
		Assert.True(image.Skip(8).Take(36).All(b => b == 0xFF));
		Assert.Equal(new byte[] { 1, 4 }, image.Skip(44).Take(2));

		var copy = new CMeterIO();
		Assert.True(copy.ParseIntervalsArray(image, (ushort)image.Length));
		Assert.Equal(Points(io), Points(copy));
		// Parsing and packing again gives identical bytes, so nothing is lost or reordered.
		Assert.Equal(image, copy.GetIntervalsArray());
		Assert.Equal(io.getDataSize(), copy.getDataSize());
		Assert.Equal(3, copy.getDayType(0, 2));
		Assert.Equal(4, copy.GetDayLingtSavingTimeExitHour());
	}

	[Fact]
	public void ImagePaddedWithFFParsesToItsPoints()
	{
		var io = Filled();
		byte[] image = io.GetIntervalsArray();
		// The image is copied to the start of 302 bytes of 0xFF, and the padding is expected to
		// add no points.
		byte[] padded = Enumerable.Repeat((byte)0xFF, 302).ToArray();
		image.CopyTo(padded, 0);
		var read = new CMeterIO();
		Assert.True(read.ParseIntervalsArray(padded, 302));
		Assert.Equal(Points(io), Points(read));

		// An erased meter: the header followed by 0xFF only holds no points.
		byte[] erased = Enumerable.Repeat((byte)0xFF, 302).ToArray();
		// Bytes 0 to 45 run from the day types through the daylight-saving hours. With only 0xFF
		// after them no points are read, but the default state in byte 7 still is.
		image.Take(46).ToArray().CopyTo(erased, 0);
		Assert.True(read.ParseIntervalsArray(erased, 302));
		Assert.Equal("", Points(read));
		Assert.Equal(2, read.getDefaultState(0));
	}

	[Theory]
	[InlineData(45)]
	[InlineData(46)]
	[InlineData(48)]
	public void ImageWithoutHeaderOrTerminatorsIsRefused(int length)
	{
		// 45 bytes is shorter than the header, while 46 or 48 zero bytes carry no terminators;
		// each is refused.
		Assert.False(new CMeterIO().ParseIntervalsArray(new byte[length], (ushort)length));
	}

	// A refused image leaves the points it read, and the size still packs all of them.
	[Fact]
	public void ImageWithoutTerminatorIsRefusedAndStillPacks()
	{
		var io = Filled();
		// The first daily point lies in bytes 46 and 47, so 48 bytes keep it and drop everything
		// after it.
		byte[] unterminated = io.GetIntervalsArray().Take(48).ToArray();
		Assert.False(io.ParseIntervalsArray(unterminated, 48));
		// The refused parse has still replaced the earlier points with the single daily point it
		// read, and getDataSize still matches the packed length.
		Assert.Equal(1, io.getDailySPCount());
		Assert.Equal(io.getDataSize(), io.GetIntervalsArray().Length);
	}

	[Fact]
	public void IntervalsFileRoundTrip()
	{
		using (new ProgramDir())
		{
			var io = Filled();
			Assert.True(io.SaveIntervalsDataToFile());
			// The file holds exactly the packed image, no more and no less.
			Assert.Equal(io.getDataSize(), new FileInfo("meterio.dat").Length);

			var read = new CMeterIO();
			Assert.True(read.LoadIntervalsDataFromFile());
			Assert.Equal(Points(io), Points(read));
			Assert.Equal(io.getDataSize(), read.getDataSize());
			Assert.Equal(io.GetIntervalsArray(), read.GetIntervalsArray());

			// A 303-byte file, one byte past the 302 cap, fails to load.
			File.WriteAllBytes("meterio.dat", new byte[303]);
			Assert.False(read.LoadIntervalsDataFromFile());
		}
	}

	[Fact]
	public void ChangesAreLoggedAsHistoryLines()
	{
		var io = new CMeterIO();
		io.setDayType(1, 1, 2, 3, 0);
		io.setDefaultState(2, 1, 0);
		// In the history line, quarter 2 prints as 30 minutes, and day type 0 and season 1 print
		// as 1 and 2; function 6 reads Relay 1 = on. For the yearly point, function 9 reads DST+,
		// day of week 3 Wednesday and month 5 May.
		io.addDailySwitchpoint(13, 2, 0, 1, 6);
		io.addYearlySwitchpoint(20, 3, 5, 9);
		io.addNonRepeatingSwitchPoint(1, 12, 30, 2);
		io.delDailySwitchpoint(0);
		io.delYearlySwitchpoint(0);
		io.delNonRepeatingSwitchpoint(0);
		// Clearing with no daily points left adds no line, so eight lines remain.
		io.clearDailySwitchpoints();
		Assert.Equal(new[] {
			"Defined new Daytype. Day: 1, In Season1: 1, In Season2: 2, In Season3: 3, In Season4: 0, ",
			"Defined new Default state. Default tariff: 2, Default relay 1: 1, Default relay 2: 0",
			"Defined new Daily switchpoint. Hour: 13, Minutes: 30, Daytype: 1, Season: 2, Action: Relay 1 = on",
			"Defined new Yearly switchpoint. Day: 20, DayOfWeek: Wednesday, Month: May, Action: DST+",
			"Defined new Nonrepeating switchpoint. Day: 1, Month: December, Year: 30, Action: Change to daytype 2",
			"Deleted Daily switchpoint. Hour: 13, Minutes: 30, Daytype: 1, Season: 2, Action: Relay 1 = on",
			"Deleted Yearly switchpoint. Day: 20, DayOfWeek: Wednesday, Month: May, Action: DST+",
			"Deleted Nonrepeating switchpoint. Day: 1, Month: December, Year: 30, Action: Change to daytype 2",
		}, io.getHistoryItems());
		Assert.Equal(8, io.getHistoryItemsCount());
		io.clearHistory();
		Assert.Empty(io.getHistoryItems());
	}
}
