/*
 * Opal light variant that inherits every light palette color unchanged.
 */
using Android.App;
using Android.Graphics;

namespace Cyritro.Theme
{

	public class LightColorOpalTable : LightColorTable
	{
		internal LightColorOpalTable() : base() {
		}
	}

}
