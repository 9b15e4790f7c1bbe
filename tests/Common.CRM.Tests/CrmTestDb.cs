using Common.Functions;
using Common.Settings;
using Meltalix.Business;
using Meltalix.Tests.Shared;
using System;
using System.IO;

// all tests share one scratch database
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Common.CRM.Tests
{
    /// <summary>
    /// A fresh product database for one test: the tables are dropped and created again by the
    /// context's own session start.
    /// </summary>
    static class CrmTestDb
    {
        static readonly string ConnectionString = Environment.GetEnvironmentVariable("MELTALIX_CRM_TEST_DB")
            ?? "Host=127.0.0.1;Port=5432;Database=meltalix_crm_test;Username=meltalix;Password=meltalix";

        public static ContextApp NewContext()
        {
            ProgramDatabase.Prepare(ConnectionString, "meltalix-crm-tests-");
            var context = new ContextApp(null);
            context.InitDbSession(ApplicationSettings.GetConnectionItems(context.Settings.Settings)[0]);
            return context;
        }
    }
}
