/*
 * Fills the light palette: dark text on white and light gray backgrounds, using fixed colors or
 * app resource colors read when the table is constructed.
 */
using Android.App;
using Android.Graphics;

namespace Cyritro.Theme
{
	public class LightColorTable  : ColorTable {

		/// <summary>
		/// With no explicit base call, the parameterless ColorTable constructor still runs first.
		/// </summary>
		internal LightColorTable () {

			// Same translucent black overlay as the dark table, so the arrival color is identical
			// in both themes.
			ArrivalDeteced			 	= Color.ParseColor("#73000000");
			RouteNameOrange			 	= Application.Context.Resources.GetColor(Resource.Color.Cyritro_Orange);
			TextColor				 	= Color.Black;
			WorkflowTextColor 			= Color.Black;
			ListTextColor				= Application.Context.Resources.GetColor(Resource.Color.Cyritro_Blue);
			// Rgb(84, 110, 122) is a blue-gray used for normal text.
			NormalTextColor				= Color.Rgb(84, 110, 122);
			RouteSubmision				= Application.Context.Resources.GetColor(Resource.Color.Cyritro_Green);
			UnReadMessageColor			= Color.Black;
			ReadMessageColor			= Application.Context.Resources.GetColor(Resource.Color.Cyritro_Gray);
			PriorityMessageColor		= Color.Rgb(101, 67, 33);
			// Rgb(224, 224, 224) gives a light gray background, while pages, lists and dialogs use
			// white.
			BackgroundColor				= Color.Rgb(224, 224, 224);
			TimeTextColor				= Color.Rgb(0, 46, 99);
			LabelTextColor				= Color.Rgb(80, 80, 80);
			PageBackground				= Color.White;
			ListBackground				= Color.White;
			HeaderTextColor				= Color.Black;
			DialogBackground			= Color.White;
			TitleSubMenuTextColor		= Application.Context.Resources.GetColor(Resource.Color.Cyritro_Blue);
			TitleSubMenuDisabledTextColor = Application.Context.Resources.GetColor(Resource.Color.Cyritro_Gray);
			AffirmGreen					= Application.Context.Resources.GetColor(Resource.Color.Cyritro_Green);
			NegativeRed					= Application.Context.Resources.GetColor(Resource.Color.Cyritro_Red);
			WorkflowDialogBackground	= Color.White;
			WorkflowDialogHeaderBackground      = Color.Orange;
			WorkflowManualTaskButtonText        = Color.White;
			WorkflowTaskHeader                  = Application.Context.Resources.GetColor(Resource.Color.Workflow_Header);
			WorkflowTaskHeaderLabel             = Color.Black;
			WorkflowSignatureTimeColor          = Application.Context.Resources.GetColor(Resource.Color.SignatureTimeHighlight);
		}
	}
}
