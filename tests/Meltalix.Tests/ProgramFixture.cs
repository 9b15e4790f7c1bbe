using Meltalix.Tests.Shared;
using System;

namespace Meltalix.Tests
{
    /// <summary>
    /// Empties the scratch database and writes the program's settings (Setting.json) into a fresh
    /// program-data folder; runs screen code on an STA thread whose idle handler plays the user.
    /// </summary>
    public class ProgramFixture : ScreenFixture
    {
        public static readonly string ConnectionString = Environment.GetEnvironmentVariable("MELTALIX_PROGRAM_TEST_DB")
            ?? "Host=127.0.0.1;Port=5432;Database=meltalix_program_test;Username=meltalix;Password=meltalix";

        public static void PrepareDatabase() => ProgramDatabase.Prepare(ConnectionString, "meltalix-program-tests-");

        public static string QueryScalar(string sql) => ProgramDatabase.QueryScalar(ConnectionString, sql);
    }
}
