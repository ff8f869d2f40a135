/*
 * Keeps the current route instance in memory and mirrors it to a binary file in the config
 * directory so it survives a restart. Save and UpdateState write the file, and Load reads it back.
 * The static RouteFinished and RouteAbandoned events clear both the memory copy and the file. File
 * errors in each of these steps are swallowed, so callers see the result only through Instance.
 */
using System;
using System.IO;
using Cyritro.RPM.Common;
using Cyritro.Service.RPM;
using Cyritro.Service.Workflow.Data;

namespace Cyritro.Workflow
{
   public class RouteInstance
   {
      const string Filename = "WfInstance.bin";
      readonly string filename;

      public RouteInstance()
      {
         this.filename = RuntimeEnvironment.This.GetConfigFilePath(Filename);
         // These handlers are attached to static events and not detached anywhere here, so every
         // RouteInstance created keeps receiving both events.
         WorkflowRoute.RouteFinished += new EventHandler(OnRouteFinished);
         WorkflowRoute.RouteAbandoned += new EventHandler(OnRouteAbandoned);
      }

      void OnRouteFinished(object sender, EventArgs e)
      {
         Delete();
      }

      void OnRouteAbandoned(object sender, EventArgs e)
      {
         Delete();
      }

      public void Save(RouteInstanceSmdp routeInstance)
      {
         Instance = routeInstance;
         Save();
      }

      /// <summary>
      /// Only RouteComplete and RouteAbandoned are persisted; any other status, a repeat of the stored
      /// status, or no loaded instance leaves the file untouched.
      /// </summary>
      public void UpdateState(EventStatus status)
      {
         if (Instance == null || Instance.EventStatus == status)
            return;

         switch (status)
         {
         case EventStatus.RouteComplete:
         case EventStatus.RouteAbandoned:
            break;
         default:
            return;
         }
         Instance.EventStatus = status;
         Save();
      }

      void Save()
      {
         try
         {
             BinarySerializer.SaveToFile<RouteInstanceSmdp>(this.filename, Instance);
         }
         catch (Exception)
         {
         }
      }

      public void Load()
      {
         // A missing file or a failed read leaves any Instance already in memory unchanged.
         if (!File.Exists(filename))
            return;

         try
         {
             Instance = BinarySerializer.ReadFromFile<RouteInstanceSmdp>(filename);
         }
         catch (Exception)
         {
         }
      }

      void Delete()
      {
         try
         {
            // Instance is cleared before the file is deleted, so the memory copy is reset even
            // when the delete throws.
            Instance = null;
            File.Delete(filename);
         }
         catch (Exception)
         {
         }
      }

      public RouteInstanceSmdp Instance { get; private set; }
   }
}
