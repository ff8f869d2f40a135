namespace Cyritro.Service.Driver
{
	/// <summary>
	/// Driver service levels, as DriverService.ServiceLevel counts them.
	/// </summary>
	public static class StatusMessage
	{
		public static class ServiceLevels
		{
			/// <summary>
			/// Login and driver status, without work time.
			/// </summary>
			public const int ReducedOperation = 2;
		}
	}
}
