/*
 * Opens the main message SQLite database and a separate outbound queue database. It registers each
 * table with ServiceContainer, so other code can look the storage up by interface or by name. The
 * constructor builds the outbound database first. It then adds the inbox, outbox, canned, DVIR
 * report and DVIR update tables, and calls Create once they are all added. Disposing the main
 * database also disposes the outbound one.
 */
using System;
using System.Data.SQLite;
using Evteza.Client.Hub;
using Evteza.IO;
using Cyritro.Service.DVIR;
using Cyritro.Service.Messaging;
using Evteza;


namespace Cyritro.Data
{
    public class CyritroDb : SqlDb
    {
        CannedTable cannedTable;
        internal DVIRInspectionReportsTable dvirTable;
        internal DVIRInspectionReportUpdatesTable dvirUpdatesTable;

        private readonly OutboundDb outboundDb;
        public OutboundDb OutDB { get { return outboundDb; } }

        public CyritroDb(bool doSerialize = false)
            : base(RuntimeEnvironment.This.GetPath("message", "mnav.db"), doSerialize)
        {
            // The outbound queue has its own file and is built before Init, so OutDB is ready when
            // the constructor returns.
            outboundDb = new OutboundDb();
            Init();
        }

        private void Init()
        {
            MessageTable table;
            Tables.Add(table = new InboxTable(this));
            // Inbox and outbox both register as IDataStorage<MessageItem>, so each is keyed by its
            // table name to keep the two apart.
            ServiceContainer.AddService<IDataStorage<MessageItem>>(table.Name, table);
            Tables.Add(table = new OutboxTable(this));
            ServiceContainer.AddService<IDataStorage<MessageItem>>(table.Name, table);
            Tables.Add(cannedTable = new CannedTable(this));
            ServiceContainer.AddService<ICannedStorage>(cannedTable);

            Tables.Add(dvirTable = new DVIRInspectionReportsTable(this));
            ServiceContainer.AddService<DVIRInspectionReportsTable>(dvirTable);

            Tables.Add(dvirUpdatesTable = new DVIRInspectionReportUpdatesTable(this));
            ServiceContainer.AddService<DVIRInspectionReportUpdatesTable>(dvirUpdatesTable);

            // Create runs only after every table is in Tables, so all of them are created in one
            // pass.
            Create();
        }

        public override void Dispose()
        {
            base.Dispose();
            outboundDb.Dispose();
        }

        public class OutboundDb : SqlDb
        {
            OutQueueTable outQueueTable;
            public OutboundDb()
                : base(RuntimeEnvironment.This.GetPath("message", "outbound.db"), false)
            {
                Init();
            }
            private void Init()
            {
                Tables.Add(outQueueTable = new OutQueueTable(this));
                ServiceContainer.AddService<IQueueStorage>(outQueueTable);
                // A failing Create here is logged and swallowed, so construction of the outbound
                // database still completes.
                try
                {
                    Create();
                }
                catch (Exception ex)
                {
                    Evteza.Diagnostics.Logger.Error(this, ex);
                }
            }
        }
    }// end of CyritroDb
}
