/*
 * Fills the dark palette. Each ColorTable property gets a fixed color or one read from app
 * resources through Application.Context when the table is constructed.
 */
using Android.App;
using Android.Graphics;

namespace Cyritro.Theme
{
	public class DarkColorTable : ColorTable {

		internal DarkColorTable () : base () {
            // ARGB string: alpha 0x73 of 0xFF over black, giving a translucent black overlay.
            ArrivalDeteced              = Color.ParseColor("#73000000");
			RouteNameOrange 			= Color.Orange;
			// Resource colors are resolved once here, so later resource changes need a new table.
			RouteSubmision				= Application.Context.Resources.GetColor(Resource.Color.Cyritro_Green);
			TextColor 					= Color.LightGray;
			ListTextColor				= Color.White;
			// Rgb(192, 192, 192) is a light gray, also used for read messages below.
			NormalTextColor 			= Color.Rgb(192, 192, 192);
			UnReadMessageColor 			= Color.White;
			ReadMessageColor 			= Color.Rgb(192, 192, 192);
			PriorityMessageColor 		= Color.Rgb(204, 153, 0);
			BackgroundColor 			= Color.Rgb(32, 32, 32);
			TimeTextColor 				= Color.Rgb(0, 153, 255);
			LabelTextColor 				= Color.Rgb(255, 160, 0);
			PageBackground				= Application.Context.Resources.GetColor(Resource.Color.CFU_Black);
            ListBackground				= Application.Context.Resources.GetColor(Resource.Color.CFU_Black);
			HeaderTextColor				= Color.LightGray;
            DialogBackground			= Application.Context.Resources.GetColor(Resource.Color.CFU_Black);

            // Working-hours variants of the header text and dialog background.
            HeaderTextColorWorkingHours = Color.Gainsboro;
            DialogBackgroundWorkingHours = Application.Context.Resources.GetColor(Resource.Color.CFU_Black);
            TitleSubMenuTextColor		= Application.Context.Resources.GetColor(Resource.Color.Cyritro_Blue);
			TitleSubMenuDisabledTextColor = Application.Context.Resources.GetColor(Resource.Color.CFU_Black);
			AffirmGreen				    = Application.Context.Resources.GetColor(Resource.Color.Cyritro_Green_Light);
			NegativeRed					= Application.Context.Resources.GetColor(Resource.Color.Cyritro_Red_Light);
			WorkflowDialogBackground	= Color.White;
			WorkflowDialogHeaderBackground  = Color.Orange;
			WorkflowManualTaskButtonText    = Color.White;
			WorkflowTaskHeader				= Color.White;
			// Assigned twice; the resource color set on this later line is the value kept.
			WorkflowTaskHeader          = Application.Context.Resources.GetColor(Resource.Color.Workflow_Header);
			WorkflowTaskHeaderLabel     = Color.White;
            WorkflowSignatureTimeColor = Application.Context.Resources.GetColor(Resource.Color.SignatureTimeHighlight);
		}
	}

}
