/*
 * Maps fixed text keys to Android string resource IDs and resolves them to localized text through
 * the application context. The constructor builds the whole table once. GetText looks a key up and
 * asks the context for the string on every call, so the text follows the context's current
 * configuration rather than a cached copy. Any key outside the table makes GetText throw instead
 * of returning a default.
 */
using Android.Content;
using Cyritro;
using Cyritro.Language;
using System.Collections.Generic;

public class LangAdapter : ILangStorage
{
    /// <summary>
    /// The application context of the passed Application, used only to resolve resource IDs in
    /// GetText.
    /// </summary>
    readonly Context appContext;

    /// <summary>
    /// Key to resource ID; keys are compared with the default case-sensitive string comparer, so
    /// callers must pass the exact spelling.
    /// </summary>
    readonly Dictionary<string, int> lookup;

    public LangAdapter(Android.App.Application app)
    {
        appContext = app.ApplicationContext;
        lookup = new Dictionary<string, int>();
        // The table is complete before the constructor returns, so GetText never sees a partial
        // table.
        Build();
    }

    /// <summary>
    /// Each key is spelled the same as the resource field it maps to, so adding a text means adding
    /// the string resource and one line here with that same name. Dictionary.Add throws
    /// ArgumentException on a repeated key, so a duplicated line makes the constructor fail.
    /// </summary>
    void Build()
    {
        lookup.Add("message_form_definition_not_available", Resource.String.message_form_definition_not_available);
        lookup.Add("ovr_spd_gen", Resource.String.ovr_spd_gen);
        lookup.Add("app_name", Resource.String.app_name);
        // Entries with the reg_ prefix; like every entry here, the key is only a lookup name and
        // the text itself lives in the string resources.
        lookup.Add("reg_success", Resource.String.reg_success);
        lookup.Add("reg_key_error", Resource.String.reg_key_error);
        lookup.Add("reg_prepare", Resource.String.reg_prepare);
        lookup.Add("reg_failed", Resource.String.reg_failed);
        lookup.Add("reg_failed_network", Resource.String.reg_failed_network);
        lookup.Add("messages_title", Resource.String.messages_title);
        lookup.Add("speed_alert", Resource.String.speed_alert);
        lookup.Add("geo_speed_alert", Resource.String.geo_speed_alert);
        lookup.Add("geofence", Resource.String.geofence);
        lookup.Add("geo_entered", Resource.String.geo_entered);
        lookup.Add("geo_exited", Resource.String.geo_exited);
        lookup.Add("current_spd", Resource.String.current_spd);
        lookup.Add("allowed_spd", Resource.String.allowed_spd);
        // The drvid_ entries keep the mixed-case suffixes of their resource names, such as
        // drvid_driverName, and must be requested with exactly that casing.
        lookup.Add("drvid_title", Resource.String.drvid_title);
        lookup.Add("drvid_driverName", Resource.String.drvid_driverName);
        lookup.Add("drvid_loggedOn", Resource.String.drvid_loggedOn);
        lookup.Add("drvid_logonFail", Resource.String.drvid_logonFail);
        lookup.Add("drvid_failPinInUse", Resource.String.drvid_failPinInUse);
        lookup.Add("drvid_forcedLogoff", Resource.String.drvid_forcedLogoff);
        // The statdb_ entries include one key per GPS quality level, from statdb_gps_good down to
        // statdb_gps_vpoor, beside the disabled and waiting states; each level is a separate key
        // and text.
        lookup.Add("statdb_offline", Resource.String.statdb_offline);
        lookup.Add("statdb_online", Resource.String.statdb_online);
        lookup.Add("statdb_trip", Resource.String.statdb_trip);
        lookup.Add("statdb_lasttrip", Resource.String.statdb_lasttrip);
        lookup.Add("statdb_dist1", Resource.String.statdb_dist1);
        lookup.Add("statdb_dist2", Resource.String.statdb_dist2);
        lookup.Add("statdb_gps", Resource.String.statdb_gps);
        lookup.Add("statdb_gps_disabled", Resource.String.statdb_gps_disabled);
        lookup.Add("statdb_gps_waiting", Resource.String.statdb_gps_waiting);
        lookup.Add("statdb_gps_good", Resource.String.statdb_gps_good);
        lookup.Add("statdb_gps_fair", Resource.String.statdb_gps_fair);
        lookup.Add("statdb_gps_poor", Resource.String.statdb_gps_poor);
        lookup.Add("statdb_gps_vpoor", Resource.String.statdb_gps_vpoor);
        lookup.Add("statdb_connection", Resource.String.statdb_connection);
        lookup.Add("statdb_trip_info", Resource.String.statdb_trip_info);
        lookup.Add("avlforms_fillAllFields", Resource.String.avlforms_fillAllFields);
        lookup.Add("message_job_accepted_message", Resource.String.message_job_accepted_message);
        // titleFormMessages uses camel case instead of underscores, so lookups must match that
        // form exactly.
        lookup.Add("titleFormMessages", Resource.String.titleFormMessages);
        lookup.Add("inbox_prori", Resource.String.inbox_prori);
        lookup.Add("inbox_unread", Resource.String.inbox_unread);
        lookup.Add("inbox_all", Resource.String.inbox_all);
        lookup.Add("pref_clear_message_inbox_send", Resource.String.pref_clear_message_inbox_send);
        lookup.Add("pref_clear_message_sent_send", Resource.String.pref_clear_message_sent_send);
        lookup.Add("pref_clear_message_can_send", Resource.String.pref_clear_message_can_send);
        lookup.Add("rpm_route_cannot_be_assigned_twice", Resource.String.rpm_route_cannot_be_assigned_twice);
        lookup.Add("rpm_sv_address", Resource.String.rpm_sv_address);
        lookup.Add("rpm_sv_location", Resource.String.rpm_sv_location);
        // The workflow_ entries come in null and missing variants for the same stop settings, for
        // example workflow_stop_boundary_radius_null and workflow_stop_boundary_radius_missing;
        // they are separate keys with separate texts.
        lookup.Add("workflow_task_null", Resource.String.workflow_task_null);
        lookup.Add("workflow_stoplocation_setting_null", Resource.String.workflow_stoplocation_setting_null);
        lookup.Add("workflow_stopboundary_setting_null", Resource.String.workflow_stopboundary_setting_null);
        lookup.Add("workflow_stop_arrival_time_delay_setting_null", Resource.String.workflow_stop_arrival_time_delay_setting_null);
        lookup.Add("workflow_stop_location_null", Resource.String.workflow_stop_location_null);
        lookup.Add("workflow_stop_boundary_radius_null", Resource.String.workflow_stop_boundary_radius_null);
        lookup.Add("workflow_stop_arrival_time_delay_null", Resource.String.workflow_stop_arrival_time_delay_null);
        lookup.Add("workflow_stop_boundary_radius_missing", Resource.String.workflow_stop_boundary_radius_missing);
        lookup.Add("workflow_stop_arrival_time_delay_missing", Resource.String.workflow_stop_arrival_time_delay_missing);
        lookup.Add("workflow_stop_lat_lon_missing", Resource.String.workflow_stop_lat_lon_missing);
        lookup.Add("workflow_null", Resource.String.workflow_null);
        lookup.Add("workflow_stop_attributes_null", Resource.String.workflow_stop_attributes_null);
        // The wf_vld_ entries cover text, number and date checks; callers must pass the full key,
        // since GetText does no prefix matching.
        lookup.Add("wf_vld_cts_gen", Resource.String.wf_vld_cts_gen);
        lookup.Add("wf_vld_cts_txt", Resource.String.wf_vld_cts_txt);
        lookup.Add("wf_vld_txt_grtr_than", Resource.String.wf_vld_txt_grtr_than);
        lookup.Add("wf_vld_txt_less_than", Resource.String.wf_vld_txt_less_than);
        lookup.Add("wf_vld_cts_num", Resource.String.wf_vld_cts_num);
        lookup.Add("wf_vld_num_grtr_than", Resource.String.wf_vld_num_grtr_than);
        lookup.Add("wf_vld_num_less_than", Resource.String.wf_vld_num_less_than);
        lookup.Add("wf_vld_num_less_nums", Resource.String.wf_vld_num_less_nums);
        lookup.Add("wf_vld_num_dec_places", Resource.String.wf_vld_num_dec_places);
        lookup.Add("wf_vld_num_less_nums_total", Resource.String.wf_vld_num_less_nums_total);
        lookup.Add("wf_vld_cts_date", Resource.String.wf_vld_cts_date);
        lookup.Add("wf_vld_date_grtr_than", Resource.String.wf_vld_date_grtr_than);
        lookup.Add("wf_vld_date_less_than", Resource.String.wf_vld_date_less_than);
    }

    /// <summary>
    /// Returns the resource text for a registered key. An unknown key throws KeyNotFoundException
    /// with the key as its message, so a missing entry shows up as an exception at the call site
    /// rather than as blank text; a null id makes TryGetValue throw ArgumentNullException.
    /// </summary>
    public string GetText(string id)
    {
        int resourceId;
        if (lookup.TryGetValue(id, out resourceId))
            return appContext.GetString(resourceId);
        else
            throw new KeyNotFoundException(id);
    }
}
