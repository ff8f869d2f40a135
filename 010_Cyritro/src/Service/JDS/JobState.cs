namespace Cyritro.Service.JDS
{
	/// <summary>
	/// None is 0; Prepare and PreStart come after Completed, so the order of values does not match
	/// the job flow.
	/// </summary>
	public enum JobState
	{
		None,

		/// <summary>
		/// Indicates the DT has acknowledged the job for the vehicle
		/// </summary>
		Start,
		/// <summary>
		/// Indicates the DT has acknowledged and changes located to the job
		/// </summary>
		Update,
		/// <summary>
		/// Indicates the job has been cancelled\stopped.
		/// </summary>
		Cancel,
		/// <summary>
		/// Indicates the job has been completed.
		/// </summary>
		Completed,
		/// <summary>
		/// Indicates the driver has pressed the start button 
		/// </summary>
		Prepare,
		/// <summary>
		/// Indicates the driver has pressed the confirm button but the job has not yet been started
		/// </summary>
		PreStart 
	}
}
