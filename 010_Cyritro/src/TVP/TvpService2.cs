/*
 * Extends TvpService so that reading Enabled and parsing each message write the feature's state
 * into an int state looked up through StateService.This.
 */
using Evteza;
using Evteza.IO;
using Evteza.Text.Smdp;

namespace Cyritro.TVP;

public class TvpService2 : TvpService {

    private bool initialized;

    public TvpService2(IPopupService popupService, IFileSystemHelper fileSystemHelper) : base(popupService,
        fileSystemHelper) {}

    public override void ParseMessage(string msgType, SmdpMessage smdp) {
        base.ParseMessage(msgType, smdp);
        CheckFeatureEnabled(true);
    }

    void CheckFeatureEnabled(bool parsing = false) {
        if (!parsing && initialized)
            return;
        // The first call writes the config key; later calls, which only parsing reaches, write the
        // setup key instead.
        string key = initialized ? "diag.setup.msg.videos" : "diag.config.state.videos";
        State<int> state = StateService.This.Find<IntState>(key);
        // A read of Enabled stores -1; a parse stores EnabledOption as an int.
        state.Value = parsing ? (int)EnabledOption : -1;
        initialized = true;
    }

    public override bool Enabled {
        get {
            CheckFeatureEnabled();
            return base.Enabled;
        }
    }
}
