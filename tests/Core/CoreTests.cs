/*
 * Unit tests for small core helpers and for settings read from the application configuration. The
 * connection-string cases each load a throwaway configuration file into a separate AppDomain, so
 * the settings already read in the test domain stay as they are, and the temp file is deleted
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Melrania.ReleaseReporting.Core;
using Melrania.ReleaseReporting.Core.Configuration;
using Melrania.ReleaseReporting.Core.DynamicSearch;
using Xunit;

namespace Melrania.ReleaseReporting.Tests.Core
{
    public class CoreTests
    {
        [Fact]
        public void DistinctKeepsTheFirstOfEachKey()
        {
            // The keys are 1, 2 and 1, so the third tuple repeats key 1 and only "a" and "b"
            // survive, in input order.
            var items = new[] { Tuple.Create(1, "a"), Tuple.Create(2, "b"), Tuple.Create(1, "c") };
            var distinct = items.Distinct(x => x.Item1).ToList();
            Assert.Equal(new[] { "a", "b" }, distinct.Select(x => x.Item2));
        }

        [Fact]
        public void APostCodeHasExactlyFiveDigits()
        {
            Assert.True(22100.IsValidPostCode());
            // A six-digit number fails even though its first five digits form a valid code.
            Assert.False(221000.IsValidPostCode());
        }

        [Fact]
        public void WeekOfYearUsesIsoWeeksAndPadsOnRequest()
        {
            // With padding the first week reads "01"; without it, "1".
            Assert.Equal("01", Helpers.WeekOfYear(new DateTime(2026, 1, 1), true));
            Assert.Equal("1", Helpers.WeekOfYear(new DateTime(2026, 1, 1), false));
            // the calendar gives Monday 2018-12-31 week 53; past 52 the week's Sunday decides
            Assert.Equal("1", Helpers.WeekOfYear(new DateTime(2018, 12, 31), false));
        }

        [Fact]
        public void SettingsReadTheConfigAndRejectAMissingOrEmptyConnectionString()
        {
            Assert.Contains("provider=Npgsql", ApplicationSettings.ConnectionString);
            Assert.Equal(5 * 60 * 1000, ApplicationSettings.ReportTimeout);
            // With no connectionStrings section the read ends in NullReferenceException, while an
            // entry whose value is empty raises ArgumentException.
            Assert.IsType<NullReferenceException>(ConnectionStringErrorWith(""));
            Assert.IsType<ArgumentException>(ConnectionStringErrorWith(
                "<connectionStrings><add name=\"ReleaseReportingEntities\" connectionString=\"\" /></connectionStrings>"));
        }

        /// <summary>
        /// Returns the exception thrown by the settings read inside a fresh AppDomain whose
        /// configuration file holds only the given section, or null when the read succeeds.
        /// </summary>
        static Exception ConnectionStringErrorWith(string section)
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "<?xml version=\"1.0\"?><configuration>" + section + "</configuration>");
            // ApplicationBase lets the new domain load the same assemblies, and ConfigurationFile
            // points it at the temp file.
            var domain = AppDomain.CreateDomain("config", null, new AppDomainSetup
            {
                ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                ConfigurationFile = file
            });
            try
            {
                // DoCallBack runs the lambda in the new domain, so ApplicationSettings' static
                // state is initialised there from the temp file.
                domain.DoCallBack(() => { var unused = ApplicationSettings.ConnectionString; });
                return null;
            }
            catch (Exception ex) { return ex; }
            finally { AppDomain.Unload(domain); File.Delete(file); }
        }
    }
}
