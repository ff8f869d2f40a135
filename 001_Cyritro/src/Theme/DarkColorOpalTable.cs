/*
 * Dark palette variant that keeps the base dark colors except the header and workflow text colors,
 * which it reads from app resources.
 */
using Android.App;
using Android.Graphics;

namespace Cyritro.Theme
{

	public class DarkColorOpalTable : DarkColorTable
	{
		internal DarkColorOpalTable () : base ()
		{
            HeaderTextColor     = Application.Context.Resources.GetColor(Resource.Color.CFU_Dark_Grey0);
            WorkflowTextColor   = Application.Context.Resources.GetColor(Resource.Color.Swhite);
        }
	}

}
