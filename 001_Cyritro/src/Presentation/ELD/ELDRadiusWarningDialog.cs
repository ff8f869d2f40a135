/*
 * Registers ShowMessage with the popup service under "Radius.Warning.Alert" when constructed.
 * ShowMessage shows one red-titled OK dialog with the driver's regulation name and exemption
 * radius in miles and kilometres. Closing the dialog clears the field, so the next alert can show
 * a new one.
 */
using System.Collections.Generic;
using Android.App;
using Android.Graphics;
using Cyritro.Service.ELD;
using Cyritro.Service.JDS;
using Cyritro.Views;
using Evteza;

namespace Cyritro.Presentation.ELD
{
    public class ELDRadiusWarningDialog
    {
        CommonDialog dialog;

        public ELDRadiusWarningDialog()
        {
            var popupService = ServiceContainer.GetService<IPopupService>();
            popupService.Add("Radius.Warning.Alert", ShowMessage);
        }

        void ShowMessage()
        {
            // At most one dialog at a time; an alert that arrives while one is open is dropped.
            if (dialog != null) return;

            var context = ServiceContainer.GetService<Application>().ApplicationContext;
            var driver = ServiceContainer.GetService<IELDService>().GetDriver();

            var text = context.GetString(Resource.String.ratioWarning);
            
            // Format arguments in order: regulation name, radius in miles, and the same radius
            // converted to kilometres.
            var warningText = string.Format(context.GetString(Resource.String.cautionRatio),
                driver.DriverInfo.ELDRegulationName, driver.DriverInfo.ExemptionRadius, 
                Maths.MilesToKilometres(driver.DriverInfo.ExemptionRadius));

            var okText = context.GetString(Resource.String.ok);
            var buttons = new List<string> { okText };

            var backgroundColor = Color.Red;


            dialog = new CommonDialog(text, buttons)
                .AddContent(warningText, false)
                .SetTitleBarBackground(backgroundColor);

            dialog.ShowDialog( r => 
            {
                // Reset on close so the guard at the top lets the next alert through.
                dialog = null;
            });
           
        }
    }
}
