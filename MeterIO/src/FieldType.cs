namespace MeterIO
{
	/// <summary>
	/// The PropertyIndex values of CMeterIO.getDefaultState: 0 the default tariff,
	/// 1 relay 1's default state, 2 relay 2's.
	/// </summary>
	public enum FieldType : byte
	{
		Tarif = 0,
		Relay1 = 1,
		Relay2 = 2,
	}
}
