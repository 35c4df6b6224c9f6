// STAND-IN, not the real part. The real AxTariffComDevice.AxTariffCom wraps the meter maker's
// ActiveX control, which talks to a tariff meter over a serial port; neither the control nor a
// meter is to be had here. This one class stands in for both: it keeps the meter's clock, switch
// program and password in memory and has only the members the program calls, with the
// wrapper's signatures (see TariffComClass in TariffComDevice).
// Return codes: 0 success, -1 port could not be opened (CommPort empty), -2 no valid response
// (a date/time string or password the meter cannot read), -3 no valid length of tariff data,
// -4 access denied (no correct password given), -5 wrong password.
// The password is 00000000 when the stand-in starts.
using System;
using System.Globalization;
using System.Windows.Forms;

namespace AxTariffComDevice
{
	public class AxTariffCom : System.Windows.Forms.Control
	{
		private string commPort = "";
		private readonly int meterID = 1;
		private TimeSpan clockOffset = TimeSpan.Zero;
		private byte[] intervals = new byte[0];
		private string password = "00000000";
		private bool access = false;

		public string CommPort
		{
			get { return commPort; }
			set { commPort = value == null ? "" : value; }
		}

		public int MeterID
		{
			get { return meterID; }
		}

		private bool PortOpen()
		{
			return commPort.Length > 0;
		}

		// sDateTime is HHmmssddMMyy; the meter clock becomes that moment.
		public short SetDateTime(ref string sDateTime, ref object Address)
		{
			if(!PortOpen()) return -1;
			DateTime dt;
			if(sDateTime == null || sDateTime.Length != 12 ||
				!DateTime.TryParseExact(sDateTime.Substring(0, 10) + "20" + sDateTime.Substring(10), "HHmmssddMMyyyy",
				CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
			{
				return -2;
			}
			clockOffset = dt - DateTime.Now;
			return 0;
		}

		// The meter clock as ddMMyyHHmmss, or the code as text when the port is not open.
		public string readDateTime()
		{
			if(!PortOpen()) return "-1";
			return (DateTime.Now + clockOffset).ToString("ddMMyyHHmmss", CultureInfo.InvariantCulture);
		}

		public short SetIntervals(ref Array tariffData, ref int tariffLen, ref object Address)
		{
			if(!PortOpen()) return -1;
			if(!access) return -4;
			if(tariffData == null || tariffLen < 0 || tariffLen > tariffData.Length) return -3;
			byte[] copy = new byte[tariffLen];
			Array.Copy(tariffData, copy, tariffLen);
			intervals = copy;
			return 0;
		}

		// Fills tariffData when it is long enough, else hands back a new array.
		public short ReadIntervals(ref Array tariffData, ref int tariffLen, ref object Address)
		{
			if(!PortOpen()) return -1;
			if(tariffData == null || tariffData.Length < intervals.Length)
			{
				tariffData = new byte[intervals.Length];
			}
			Array.Copy(intervals, tariffData, intervals.Length);
			tariffLen = intervals.Length;
			return 0;
		}

		public short givePassword(ref string myPasswd, ref object Address)
		{
			if(!PortOpen()) return -1;
			if(myPasswd == null || myPasswd.Length != 8) return -2;
			access = myPasswd == password;
			return (short)(access ? 0 : -5);
		}

		public short ChangePassword(ref string myPasswd, ref object Address)
		{
			if(!PortOpen()) return -1;
			if(!access) return -4;
			if(myPasswd == null || myPasswd.Length != 8) return -2;
			password = myPasswd;
			return 0;
		}
	}
}
