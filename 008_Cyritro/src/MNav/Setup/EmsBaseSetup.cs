using Android.Content;
using Android.Util;

using Evteza.IO;
using Evteza.Text.Smdp;// NoLint
namespace Cyritro.MNav.Setup
{
	/// <summary>
	/// Base class for all the settings related to EMS.
	/// </summary>
	public abstract class EmsBaseSetup : StatePersist
	{
		protected Context mContext;

		public EmsBaseSetup(Context context)
		{
			mContext = context;
		}

		/// <summary>
		/// Each setup renders itself as one comma-separated record whose first field is its message
		/// type.
		/// </summary>
		public abstract string convertToSmdpString();

		public override string ToString()
		{			
			// The record text doubles as the string form, which helps in logging.
			return convertToSmdpString();
		}
	}
}
