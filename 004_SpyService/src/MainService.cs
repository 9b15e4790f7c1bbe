/*
 * Windows service host that loads application settings when it is constructed. On start it reads
 * the firm and service settings, hooks logging onto the scheduler's job start, end and exception
 * events, and hands the job registry to the scheduler. On stop or shutdown it clears the reading
 * flag on each client ID in Functions.actualReadKlients, all in one transaction, so that clients
 * whose OCR was cut off stay marked as being read no longer. Start-up errors are only logged and
 * cleanup errors are swallowed, so neither blocks the service from changing state.
 */
using Common.Enums;
using Common.Functions;
using Common.Settings;
using Common.SimpleLogger;
using FluentScheduler;
using Meltalix.Business;
using Meltalix.Business.Wrappers;
using Meltalix.DB;
using Meltalix.DB.Model;
using DalreFen;
using DalreFen.Core;
using DalreFen.Core.Events;
using NHibernate;
using SpyService.Wrapper;
using SpyService.Wrapper.Items;
using SpyService.Wrapper.Readers;
using System;
using System.ComponentModel;
using System.IO;
using System.ServiceProcess;

namespace SpyService
{
    public class MainService : ServiceBase
    {
        /// <summary>
        /// Static, and set in the constructor from the executable's base directory, so the log
        /// folder sits next to the service binary.
        /// </summary>
        private static string service_path = string.Empty;
        private readonly ApplicationSettings settings;
        private IContainer components;

        public MainService()
        {
            this.settings = new ApplicationSettings(ContextApp.PROGRAM_DATA_DIR);
            this.settings.Load();
            this.InitializeComponent();
            service_path = AppDomain.CurrentDomain.BaseDirectory;
            // Setting this here means log calls from OnStart onward write under the service
            // folder; OnStart creates that folder before writing.
            LogFile.LOGS_DIR = Path.Combine(service_path, "logs");
        }

        protected override void OnShutdown()
        {
            this.StopOCR();
            base.OnShutdown();
            LogFile.AddLog2("--- ZATRZYMANO USŁUGĘ ---", "");
        }

        /// <summary>
        /// Runs the same start sequence as the service manager, with no arguments, since OnStart
        /// does not read them, so the service can run under a debugger without being installed.
        /// </summary>
        public void OnDebug()
        {
            this.OnStart(null);
        }

        private static void ListenForStart()
        {
            JobManager.JobStart += info =>
              {
                  LogFile.AddLog2($"{ info.Name }: uruchomiono", "");
              };
        }

        private static void ListenForEnd()
        {
            JobManager.JobEnd += info =>
              {
                  // Runs of one second or less are logged without a duration, e.g. 0.4 s gives
                  // only "zakończono", while 3 s also prints the time span.
                  LogFile.AddLog2(info.Duration > TimeSpan.FromSeconds(1)
                      ? $"{ info.Name }: zakończono, czas działania: ({ info.Duration })"
                      : $"{ info.Name }: zakończono", "");
              };
        }

        private static void ListenForException()
        {
            JobManager.JobException += info =>
            {
                LogFile.AddLogEx(info.Exception, info.Name ?? "");
            };
        }

        protected override void OnStart(string[] args)
        {
            try
            {
                Directory.CreateDirectory(Path.Combine(service_path, "logs"));
                FirmaConfig.LoadFirmConfiguration();
                Constants.SpyServiceSetting = new SpyServiceSetting(ContextApp.PROGRAM_DATA_DIR);
                Constants.SpyServiceSetting.Load();
                ListenForStart();
                ListenForEnd();
                ListenForException();
                // The listeners are attached before Initialize so that the first scheduled runs
                // are already logged.
                JobManager.Initialize(new MyRegistry());
                LogFile.AddLog2("Usługa została uruchomiona >>>", "");
            }
            catch (Exception ex)
            {
                // Only the message is logged and nothing is rethrown, so the service still reports
                // as started even when configuration failed to load.
                LogFile.AddLog2(ex.Message, "");
            }
        }

        protected override void OnStop()
        {
            LogFile.AddLog2("Usuługa została zatrzymana", "");
            StopOCR();
        }

        private void StopOCR()
        {
            try
            {
                // With no client being read, no database session is opened at all.
                if (Functions.actualReadKlients.Count == 0)
                {
                    return;
                }

                // All clients are updated in one transaction that commits only after the loop, so
                // an exception on any client leaves none of the flags cleared.
                using (var session = DbCore.GetCurrentSession())
                {
                    using (ITransaction transaction = session.BeginTransaction())
                    {
                        foreach (var kontrahentID in Functions.actualReadKlients)
                        {
                            var kontrahent = session.Get<Kontrahenci>(kontrahentID);
                            kontrahent.Zczytuje = false;
                            session.Update(kontrahent);
                        }

                        transaction.Commit();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.CanPauseAndContinue = true;
            this.ServiceName = "SpyService";
        }

        #endregion
    }
}
