/*
 * Keeps at most the five most recently added workflows, keyed by the text of their definition ID,
 * and persists them to a binary settings file. The dictionary holds the entries, while a linked
 * list of keys, newest first, records their order so the oldest can be evicted. Save writes only
 * after a change, and Load replays the file's entries through Add.
 */
namespace Cyritro.Service.Workflow.Data
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    using Cyritro.Service.RPM;

    using Evteza.Diagnostics;

    public class WorkflowMap : Dictionary<string, Workflow>
    {
        const int Capacity = 5;

        const string Filename = "WfSettings.bin";
        readonly string filename;

        /// <summary>
        /// Recency order of keys: the first node is the newest and the last node is the next to be
        /// evicted.
        /// </summary>
        private readonly LinkedList<string> stack = new LinkedList<string>();

        bool modified;

        public WorkflowMap()
            : base()
        {
            this.filename = RuntimeEnvironment.This.GetConfigFilePath(Filename);
        }

        /// <summary>
        /// Re-adding an existing ID replaces the entry and moves its key to the front. Adding IDs A
        /// through F in that order leaves B through F, with A evicted.
        /// </summary>
        public new void Add(Workflow workflow)
        {
            var key = workflow.WorkflowDefinitionID.ToString();

            if (this.ContainsKey(key))
            {
                this.Remove(key);
            }

            if (stack.Contains(key))
            {
                stack.Remove(key);
            }

            base.Add(key, workflow);
            stack.AddFirst(key);

            // Only one entry can exceed Capacity per call, so removing the single oldest key
            // restores the limit.
            if (base.Count > Capacity)
            {
                base.Remove(stack.Last.Value);
                stack.RemoveLast();
            }
            modified = true;
        }

        public void Save()
        {
            if (!modified)
            {
                return;
            }
            // Values carries no recency order, so after a reload the array order decides which
            // entry counts as newest.
            WorkflowDataStore store = new WorkflowDataStore
            {
                WorkflowArray = this.Values.ToArray()
            };
            
            BinarySerializer.SaveToFile(filename, store);
            modified = false;
            
        }

        public void Load()
        {
            if (!File.Exists(filename))
            {
                return;
            }
            // A file that cannot be read is ignored, and any entries added before the failure
            // remain. Because Load goes through Add, it also sets modified, so the next Save
            // rewrites the file.
            try
            {
                var rt = BinarySerializer.ReadFromFile<WorkflowDataStore>(filename);
                foreach (var wf in rt.WorkflowArray)
                {
                    Add(wf);
                }
            }
            catch (Exception)
            {

            }
        }

    }
    
}
