/*
 * Persists SM setting handlers to one text file of SMDP lines and restores them by replaying those
 * lines. AddHandler registers each StatePersist under its SM id and wires its message and query
 * routes into SmdpDispatcher. Load feeds each stored line through SmdpParser, which reaches those
 * routes. Save joins every handler's own output back into the file, but only when Modified is set.
 */
using Evteza.Diagnostics;
using Evteza.IO;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Evteza.Text.Smdp {
    public class SettingStorage : AutoStore, IModificable {
        private string smdpFilePath;
        /// <summary>
        /// Handlers keyed by SM id; Query finds them by the id in field 5 of a query message.
        /// </summary>
        private Dictionary<int, StatePersist> settings;
        
        public SettingStorage(string smdpFilePath) : base(Path.GetFileName(smdpFilePath), 5, 60) {
            this.smdpFilePath = smdpFilePath;
            this.settings = new Dictionary<int, StatePersist>();
            Storage = this;
        }

        public override void Save() {
            if (Modified == false) return;
            try {
                var output = new StringBuilder();
                settings.Values.ToList().ForEach(h => { h.Save(output); });
                using (var writer = new StreamWriter(smdpFilePath)) {
                    writer.Write(output.ToString());
                    writer.Close();
                }
            } finally {
                // The flag is cleared even when writing throws, so a failed save is not repeated
                // until something sets Modified again.
                Modified = false;
            }
        }

        public bool Load() {
            var changed = false;
            try {
                if (!File.Exists(smdpFilePath)) return false;
                var reader = new StreamReader(smdpFilePath);
                while (!reader.EndOfStream) {
                    var line = reader.ReadLine();
                    if (string.IsNullOrEmpty(line)) continue;
                    SmdpMessage sm = null;
                    try {
                        sm = SmdpMessage.Parse(line, false);
                    } catch (Exception sme) {
                        Logger.Error(this, sme);
                    }
                    // A line that fails to parse ends the load, so later lines in the file are not
                    // replayed.
                    if (sm == null) break;
                    if (sm[4].Equals("10") && sm[5].Equals("0")) changed = true;
                    SmdpParser.This.Parse(sm);
                }
                reader.Close();
            } finally {
                // Clearing Modified after the replay keeps Save from rewriting the file just
                // because of what was loaded.
                Modified = false;
            }
            return changed;
        }

        /// <summary>
        /// 將 StatePersist 加入管理，以便存取各 SM 狀態
        /// </summary>
        /// <param name="smId"></param>
        /// <param name="handler"></param>
        public void AddHandler(int smId, StatePersist handler) {
            handler.Storage = this;
            // The "SM.<id>" and "Q.SM.<id>" keys match those built by SmdpPreParser and
            // SmdpParser; settings.Add throws on a repeated smId after the dispatcher entries were
            // already added.
            var key = string.Format("SM.{0}", smId);
            SmdpDispatcher.This.Add(key, new Action<string, SmdpMessage>(handler.ParseMessage));
            SmdpDispatcher.This.Add("Q."+key, new Action<string, SmdpMessage>(Query));
            settings.Add(smId, handler);
        }

        private void Query(string key, SmdpMessage smdp) {
            var sid = smdp.GetInt(5);
            var handler = settings[sid];
            if (handler.Query != null) {
                handler.Query.Invoke(smdp);
            }else {
                SmdpBroker.SendQueryMessage(smdp, handler);
            }
        }
    }
}
