/*
 * Shows a single-button rest-break alert whose text depends on the RestBreakEvent kind, through
 * one shared instance. Only one alert is shown at a time: Show returns at once while notifyWindow
 * is set, and the answer callback clears it. For a FirstBreakAlert, a UITimer repeatedly rebuilds
 * the text, including the remaining work time, and pushes it into the open dialog. The timer stops
 * when the dialog is answered or the remaining time reaches zero. Pressing OK acknowledges first
 * and second alerts to the work-time service.
 */
using System;
using System.Collections.Generic;
using Cyritro.Views;

namespace Cyritro.Presentation.Driver {
  using Android.Content;

  using Cyritro.Service.Driver;

  using Evteza;

  public class BreakAlertDialog {
    /// <summary>
    /// Created when the type is first used; the constructor resolves the application and
    /// DriverService from ServiceContainer at that moment, so both must be registered before then.
    /// </summary>
    public static readonly BreakAlertDialog This = new BreakAlertDialog();
    private readonly Android.App.Application application;
    private readonly DriverService drvService;
    private readonly UITimer timer;
    private string popupContent;
    private CommonDialog notifyWindow;

    public BreakAlertDialog() {
      application = ServiceContainer.GetService<Android.App.Application>();
      drvService = ServiceContainer.GetService<DriverService>();
      // Each tick rebuilds the text without the first flag, so the minimum-break line appears from
      // the first tick on even though the initial text lacks it.
      timer = new UITimer(1, () => {
        popupContent = PopupContent();
        if (notifyWindow != null) {
          notifyWindow.UpdateContent(popupContent);
        }
      });
    }

    public RestBreakEvent BreakEvent { get; private set; }

    public void Show(RestBreakEvent alert) {
      if (notifyWindow != null) return;

      BreakEvent = alert;

      var c = Android.App.Application.Context;
      string ok = Android.App.Application.Context.GetString(Resource.String.pop_break_ok);
      var response = new List<string>{ok};
      string title = Android.App.Application.Context.GetString(Resource.String.pop_break_title);
      // The first build passes true, which leaves out the minimum-break-duration line.
      popupContent = PopupContent(true);

      // Screens wider than 800 pixels get size 18, otherwise 16; for example, a width of 1024
      // gives 18.
      int textSize = Android.Content.Res.Resources.System.DisplayMetrics.WidthPixels > 800 ? 18 : 16;
      notifyWindow = new CommonDialog(title, response).AddContent(popupContent, 0.54f).SetTextSize(textSize);
      // Only the first-break text contains a changing value (the remaining work time), so the
      // timer runs only for that kind.
      timer.Start = BreakEvent == RestBreakEvent.FirstBreakAlert;

      notifyWindow.ShowDialog(r => {
        // Cleared before Ok runs, so a later Show is no longer blocked by the early return.
        notifyWindow = null;
        timer.Start = false;
        if (ok.Equals(r.ButtonResult)) Ok();
      });
    }

    private string PopupContent(bool first = false) {
      string content = string.Empty;
      switch (BreakEvent) {
      case RestBreakEvent.TooShortAlert:
        content = application.GetString(Resource.String.pop_break_title1);
        break;
      case RestBreakEvent.FirstBreakAlert:
        content = application.GetString(Resource.String.pop_break_title2) + GetRemainWorkingTime();
        break;
      case RestBreakEvent.SecondBreakAlert:
        content = application.GetString(Resource.String.pop_break_title3);
        break;
      }
      // Appends a newline, the duration label and MinBreakTime formatted by SpanToString.
      if (!first) {
        TimeSpan Span = drvService.worktimeService.MinBreakTime;
        content = content + "\n" + application.GetString(Resource.String.pop_break_duration) + DateTimeHelper.SpanToString(Span, true);
      }
      return content;
    }

    private string GetRemainWorkingTime() {
      int secs = drvService.worktimeService.RemainWorkTime();
      // Stops the timer once the remaining time is zero, so the text stays at the zero value.
      if(secs == 0) timer.Start = false;     
      return DateTimeHelper.SpanToString(TimeSpan.FromSeconds(secs), true);
    }

    public void Ok() {
      try {
        switch (BreakEvent) {
        // A too-short alert needs no acknowledgment, so nothing is sent.
        case RestBreakEvent.TooShortAlert:
          break;
        case RestBreakEvent.FirstBreakAlert:
          drvService.worktimeService.SendDriverBreakAlert(BreakAlertReason.FirstAck);
          break;
        case RestBreakEvent.SecondBreakAlert:
          drvService.worktimeService.SendDriverBreakAlert(BreakAlertReason.SecondAck);
          break;
        }
      }
      catch { }
    }
  }
}
