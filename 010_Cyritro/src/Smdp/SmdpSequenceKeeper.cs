/*
 * Persists SMDP sequence numbers per key in the "Seq" config section. Unknown keys start at 0.
 */
using System;
using Evteza.IO;
using Evteza.Text;
using Evteza.Text.Smdp;

namespace Cyritro.Smdp
{
    public class SmdpSequenceKeeper : ISequenceKeeper {
        IniSector seqSector;
        public SmdpSequenceKeeper() {
            seqSector = RuntimeEnvironment.This.Config["Seq"];
        }

        public short GetFirstSequence(string key) {
            return (short)seqSector.GetInt(key, 0);
        }

        public void UpdateSequence(string key, short seq) {
            seqSector.SetInt(key, seq);
            // Only "seq0" commits the section; other keys are set without a commit here.
            if ("seq0".Equals(key)) {
                seqSector.Commit();
            }
        }
    }
}
