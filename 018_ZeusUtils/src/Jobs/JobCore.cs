/*
 * Base Quartz job for the module. Each run builds a fresh ContextApp, opens the database, loads
 * the licence and program settings, and signs in the user named in the job data. When the module
 * is enabled in settings, it hands the context to StartOneConfig, which subclasses override. The
 * database connection is closed in the finally block however the run ends.
 */
using Common.SimpleLogger;
using Mailer;
using Meltalix.Business;
using Meltalix.DB;
using Quartz;
using System;
using System.Threading.Tasks;
using Zeus.Utils.Events;
using Zeus.Utils.Helpers;
using Zeus.Utils.Workers;
using Common.Enums;
using SMSApi;
using NHibernate.Criterion;
using Meltalix.DB.Model;
using NHibernate.Linq;
using System.Linq;
using IO = System.IO;

namespace Zeus.Utils.Jobs
{
    /// <summary>
    /// Quartz will not start this job again while a previous run of the same job is still
    /// executing.
    /// </summary>
    [DisallowConcurrentExecution]
    public class JobCore : IJob

    {
        public virtual string JobName
        {
            get { return string.Empty; }
        }

        public Task Execute(IJobExecutionContext context)
        {
            // The user name comes from the merged job and trigger data under the key "User".
            return RunByConfig(context.MergedJobDataMap.GetString("User"));
        }

        private Task RunByConfig(string userName)
        {
            LogFile.AddLog2("Serwis ZEUS rozpoczął działanie>>>>");

            ContextApp ctx = new ContextApp(null);
            ctx.InitDbSession();

            try
            {
                ctx.LoadLicencja();
                AppLoader.Load(ctx, false);
                AppLoader.LoadProgramFkTyp();
                // The workers act for a user: the program user who scheduled the job.
                var user = ctx.DbSession.Query<Users>().FirstOrDefault(u => u.Name == userName);
                if (user != null)
                    ctx.InitLoginUser(user);

                LogFile.AddLog2("Połączono z bazą danych [" + ctx.Settings.Settings.Database + "]");

                // This path returns early; DbCore is closed in the finally block.
                if (!ctx.Vars.ZeusEnable)
                {
                    LogFile.AddLog2("W konfiguracji moduł ZEUS jest wyłączony");
                    return Task.CompletedTask;
                }

                StartOneConfig(ctx);

            }
            catch (Exception ex)
            {
                // Errors from loading or from StartOneConfig are logged and swallowed. The
                // returned task is always already completed, because all the work runs
                // synchronously.
                LogFile.AddLogEx(ex, "[RunByConfig]");
            }
            finally
            {
                ctx.DbCore.Close();
            }

            return Task.CompletedTask;

           
        }

        protected virtual void StartOneConfig(ContextApp context)
        {
        }
    }
}
