/*
 * Loads form definitions from the forms folder at Initialize, loads form layouts on first use
 * through FormLoader, and asks the server for missing definitions with an "FR" message. Each
 * request is keyed "formId," or ",defId" and stores a time and an optional callback, and repeats
 * within five seconds are not sent. Commit, called once a definition arrives, removes the entry
 * and runs the callback. There is one shared instance, This.
 */
using System;
using Evteza.Text.Smdp;
using System.IO;
using System.Collections.Generic;
using Evteza.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Threading;

namespace Cyritro.Service.Messaging.Form
{
    /// <summary>
    /// Process-wide cache of form definitions keyed by DefId and of loaded form layouts keyed by
    /// name. Outstanding server requests are tracked per key. The definition and request
    /// dictionaries are guarded by syncRoot, since QueryForm reaches them from worker threads.
    /// </summary>
    public class FormStorage
    {
    	private const string TAG = "FormStorage";
        private const bool D = true;
        
        public static readonly FormStorage This = new FormStorage();
        
        private readonly FormLoader formLoader;
        public FormLoader FormLoader { get { return formLoader; } }
        
        private readonly FormBaseParser formBaseParser;

        private readonly Dictionary<String, FormHolder> formHolders = new Dictionary<String, FormHolder>();
        private readonly Dictionary<int, FormBase> formBases = new Dictionary<int, FormBase>();
        private readonly object syncRoot = new object();
        public Dictionary<int, FormBase> FormBases { get { return formBases; } }

        private Dictionary<string, Tuple<DateTime, Action<FormBase>>> queryTable = new Dictionary<string, Tuple<DateTime, Action<FormBase>>>();

        private FormStorage()
        {
            formLoader = new FormLoader();
            formBaseParser = new FormBaseParser();
        }

        /// <summary>
        /// On a cache hit every field of the shared layout is reset, so callers see it empty. With
        /// clone they get a copy, otherwise the cached object itself. A key such as "12-3" loads
        /// "12-3.xml"; a layout that fails to load is not cached, so the next call tries again.
        /// </summary>
        public FormHolder GetFormHolder(String formKey, bool clone = false)
        {
            FormHolder formHolder;
            if (!formHolders.TryGetValue(formKey, out formHolder))
            {
                String fName = formKey;
                if (!fName.EndsWith(".xml"))
                {
                    fName = fName + ".xml";
                }

                formHolder = formLoader.Load(fName);
                if (formHolder == null) return null;
                formHolders.Add(formKey, formHolder);
                // Each link of a newly loaded layout triggers GetFormBase, which requests the
                // linked definition if no matching one is cached.
                PollLinkedForms(formHolder);
            }
            else
            {
                formHolder.Fields.ForEach(f => {
                    f.Reset();
                });
            }

            return clone ? (FormHolder)formHolder.Clone() : formHolder;
        }

        public void AddFormHolder(String formKey, FormHolder formHolder)
        {
            formHolders.Add(formKey, formHolder);
        }

        private void PollLinkedForms(FormHolder formHolder)
        {
            foreach(LinkFormAction link in formHolder.Actions)
            {
                    This.GetFormBase(link);
            }
        }

        /// <summary>
        /// defId should always be provieded
        /// </summary>
        public FormBase GetFormBase(int defId, Action<FormBase> delayAction = null)
        {
            // The lock covers both branches, and QueryFormDefinition takes it again on the same
            // thread, which C# locks allow. A miss returns null, and delayAction is run with the
            // definition when Commit sees it arrive.
            lock (syncRoot)
            if (formBases.ContainsKey(defId))
            {
                return formBases[defId];
            }
            else
            {
                QueryFormDefinition(-1, defId, delayAction);
            }

            return null;
        }

        public FormBase GetFormBase(IFormKey formKey, Action<FormBase> delayAction = null)
        {
            FormBase last;
            // With form 12 cached at DefIds 3 and 5, a key of 12-5 or 12-4 returns DefId 5. A key
            // of 12-7, or a form with nothing cached, sends a request by FormId and returns null.
            lock (syncRoot)
                last = formBases.Values.Where(b => b.FormId == formKey.FormId).OrderBy(b => b.DefId).LastOrDefault();
            if (last == null || formKey.DefId > last.DefId)
            {
                QueryFormDefinition(formKey.FormId, -1, delayAction);
                return null;
            }
            return last;
        }

        public void QueryFormDefinition(int formId, int defId, Action<FormBase> delayAction = null)
        {
            Tuple<DateTime,Action<FormBase>> tuple;
            String key;
            // A positive formId wins, giving the key "12," for form 12; otherwise the key is ",3"
            // for definition 3.
            if (formId > 0)
            {
                key = String.Format("{0},", formId);
            }
            else
            {
                key = String.Format(",{0}", defId);
            }

            lock (syncRoot)
            {
            if (queryTable.TryGetValue(key, out tuple))
            {
                // A repeat within five seconds sends nothing and keeps the earlier callback, so
                // the new delayAction is lost.
                if ((DateTime.Now - tuple.Item1).TotalSeconds < 5)
                    return;
            }

            SmdpBroker.ToServer("FR", 1).Format(key).Send();

            // Otherwise the entry is replaced, so only the latest callback survives.
            queryTable[key] = new Tuple<DateTime, Action<FormBase>>(DateTime.Now, delayAction);
            }
        }

        internal void Commit(FormDefinitionMessage formTempMessage, FormBase formBase)
        {
            Tuple<DateTime, Action<FormBase>> tuple;
            String key;
            // A pending request by FormId is matched before one by DefId; with neither, the key is
            // "" and the tuple null.
            lock (syncRoot)
                key = GetQueryItem(formTempMessage, out tuple);
            if (tuple != null)
            {
                var delayAction = tuple.Item2;
                lock (syncRoot)
                    queryTable.Remove(key);

                if (delayAction != null)
                    delayAction(formBase);
            }
        }

        private String GetQueryItem(FormDefinitionMessage formTempMessage, out Tuple<DateTime, Action<FormBase>> item)
        {
            item = null;
            String key = String.Format("{0},", formTempMessage.FormId);
            if (queryTable.TryGetValue(key, out item))
            {
                return key;
            }
            key = String.Format(",{0}", formTempMessage.DefId);
            if (queryTable.TryGetValue(key, out item))
            {
                return key;
            }

            return "";
        }

        public void AddFormBase(FormBase formBase)
        {
            if (formBase != null)
                lock (syncRoot)
                    formBases.Add(formBase.DefId, formBase);
        }

        internal FormBase LoadFormBase(String xmlFile)
        {
            try
            {
                // Parse and add failures are swallowed, so one bad file does not stop Initialize.
                FormBase fb = formBaseParser.Parse(xmlFile);
                AddFormBase(fb);
                return fb;
            }
            catch (Exception)
            {
            }
            return null;
        }

        public void Initialize()
        {
            Logger.Debug(TAG, "initialize started!");
            string[] forms = Directory.GetFiles(GetFormPath());
            foreach (String file in forms)
            {
                LoadFormBase(file);
            }
            Logger.Debug(TAG, "initialize end!");
        }

        public void Remove(int formId, int defId)
        {
            try
            {
                String fName = null;
                lock (syncRoot)
                if (formBases.ContainsKey(defId))
                {
                    // The file name is the base's "formId-defId" key, and the cached layout under
                    // that key is dropped too. Errors, including a missing file, are swallowed.
                    fName = formBases[defId].ToString();
                    formBases.Remove(defId);
                }

                if (fName != null) formHolders.Remove(fName);
                File.Delete(GetFormPath(fName + ".xml"));
            }
            catch (Exception)
            {
            }
        }

        public void RemoveAll()
        {
            Logger.Debug(TAG, "removeAll");
            FormBase[] all;
            // A snapshot is taken because Remove changes formBases, which would break an
            // enumeration over the live collection.
            lock (syncRoot)
                all = formBases.Values.ToArray();
            foreach (FormBase fb in all)
            {
                Remove(fb.FormId, fb.DefId);
            }
        }

        public string GetFormPath(string formFile = null)
        {
        	return RuntimeEnvironment.This.GetPath("forms", formFile);
        }
       
        internal void PerformFormFileOperation(int cmd)
        {
            string storagePath = GetFormPath();
            Logger.Debug(TAG, "Form storage: " + storagePath + "\n");
            string[] files = Directory.GetFiles(storagePath);
            
            foreach (var file in files)
            {
                Logger.Debug(TAG, Path.GetFileName(file));
                // Command 2 deletes every file and clears the definitions, while cached layouts
                // stay. Any other command only logs file names.
                if (cmd == 2)
                    File.Delete(file);
            }
            if(cmd == 2)
            	lock (syncRoot)
            	    formBases.Clear();
        }

        public void ClearAll()
        {
            try
            {
                // Both caches are cleared before files are deleted, and an error partway leaves
                // the remaining files in place.
                lock (syncRoot)
                    formBases.Clear();
                formHolders.Clear();
                foreach (string file in Directory.GetFiles(RuntimeEnvironment.This.GetPath("forms", null)))
                {
                    File.Delete(file);
                }
            }
            catch (Exception)
            {
            }
        }

        public void QueryForm(IFormKey key, int delay = 200)
        {
            Action action;
            // With no positive FormId the request goes by DefId. Otherwise GetFormBase requests by
            // FormId only when no cached definition is new enough.
            if (key.FormId <= 0)
            {
                action = () => QueryFormDefinition(-1, key.DefId);
            }
            else
            {
                action = () => GetFormBase(key);
            }

            // The work runs on a task after sleeping for delay milliseconds, and no callback is
            // passed.
            Task.Factory.StartNew(() =>
                {
                    Thread.Sleep(delay);
                    action();
                });

        }
    }
}
