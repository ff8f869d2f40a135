namespace Cyritro.Service.Driver
{
	/// <summary>
	/// Levels DriverService.ServiceLevel counts: Simple is login alone.
	/// </summary>
	public enum ServiceLevel
	{
		Simple = 1
	}
}
