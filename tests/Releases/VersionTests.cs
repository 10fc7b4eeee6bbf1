/*
 * Integration tests for how MELRANIAManagerandED8 records version and installation reports. A
 * known client gets its Versions row and its Clients columns updated. A name with no client is
 * kept as a TempMachine row, which ReleaseReportingService lists, saves once per name regardless
 * of case, and deletes.
 */
using System;
using System.Linq;
using Melrania.CaldeVan;
using Melrania.ReleaseReporting.ReportingService.ServiceData;
using Xunit;
using TempMachine = Melrania.ReleaseReporting.ReportingData.Data.TempMachine;

namespace Melrania.ReleaseReporting.Tests.Releases
{
    /// <summary>Job 7: client versions, installation status, and machines not yet registered (temp machines).</summary>
    public class VersionTests
    {
        readonly MELRANIAManagerandED8 ed8 = new MELRANIAManagerandED8();
        readonly ReleaseReportingService service = new ReleaseReportingService();

        /// <summary>
        /// Reads one column of the row with the given Name. Table and column are pasted into the
        /// SQL, and only the name is a parameter.
        /// </summary>
        static object Column(string table, string column, string name)
        {
            return Database.Scalar("SELECT \"" + column + "\" FROM \"" + table + "\" WHERE \"Name\" = @p0", name);
        }

        [Fact]
        public void KnownComputerReportsVersionInstallationUpdaterAndTeamViewer()
        {
            string machine = Database.Unique("pc");
            int client = Seed.Client(machine);

            // The call uses the upper-cased name and still updates the client seeded in lower
            // case.
            ed8.SaveVersionAndComputerInstallationStatus(machine.ToUpper(), "7.2.1", 2, true, "REAL-" + machine);
            Assert.Equal(new object[] { "7.2.1", 2 }, new[] { Database.Scalar("SELECT \"Version\" FROM \"Versions\" WHERE \"ClientId\" = @p0", client), Database.Scalar("SELECT \"VersionTypeId\" FROM \"Versions\" WHERE \"ClientId\" = @p0", client) });
            Assert.Equal(new object[] { true, "REAL-" + machine }, new[] { Column("Clients", "IsServer", machine), Column("Clients", "RealName", machine) });

            ed8.SaveVersion(machine, "7.3.0", 2);
            // string_agg over all of the client's versions yields only the new one, so the old row
            // was replaced rather than joined by a second.
            Assert.Equal("7.3.0", Database.Scalar("SELECT string_agg(\"Version\", ',') FROM \"Versions\" WHERE \"ClientId\" = @p0", client));

            ed8.UpdateComputerInstallationStatus(machine, false, "OTHER");
            Assert.Equal(new object[] { false, "OTHER" }, new[] { Column("Clients", "IsServer", machine), Column("Clients", "RealName", machine) });
            ed8.SaveMELRANIAUpdaterServiceStatus(true, machine);
            Assert.Equal(true, Column("Clients", "MELRANIAUpdaterServiceInstalledonServer", machine));
            ed8.SaveTeamViewerId(machine, "123 456 789");
            Assert.Equal("123 456 789", Column("Clients", "TeamViewerId", machine));
            // Reports for a known client leave no TempMachine row.
            Assert.Null(Column("TempMachine", "Id", machine));
        }

        [Fact]
        public void UnknownComputerIsKeptAsTempMachine()
        {
            string machine = Database.Unique("new");
            ed8.SaveVersionAndComputerInstallationStatus(machine, "7.2.1", 2, false, "REAL-" + machine);
            ed8.SaveTeamViewerId(machine, "987");
            ed8.SaveMELRANIAUpdaterServiceStatus(true, machine);
            // None of the three calls creates a client row for an unknown name.
            Assert.Null(Column("Clients", "Id", machine));

            var temp = service.GetTempMachines().Single(x => x.Name == machine);
            // Values from three separate calls end up on one temp machine row.
            Assert.Equal(new object[] { "7.2.1", 2, false, "REAL-" + machine, "987" }, new object[] { temp.Version, temp.VersionType, temp.IsServer, temp.RealName, temp.TeamViewerID });

            // an empty name or version changes nothing
            ed8.SaveVersion(machine, "", 2);
            ed8.UpdateComputerInstallationStatus("", true, "X");
            Assert.Equal("7.2.1", Column("TempMachine", "Version", machine));
        }

        [Fact]
        public void TempMachinesAreSavedOnceListedAndDeleted()
        {
            string machine = Database.Unique("tmp");
            // The second save upper-cases the name and passes an empty version, type 0 and an
            // empty id, and it updates the same row.
            service.SaveTempMachine(machine, new DateTime(2024, 5, 1, 8, 0, 0), "1.0", 2, "tv1");
            service.SaveTempMachine(machine.ToUpper(), new DateTime(2024, 5, 2, 8, 0, 0), "", 0, "");
            Assert.Equal(1L, Database.Scalar("SELECT count(*) FROM \"TempMachine\" WHERE lower(\"Name\") = lower(@p0)", machine));

            var temp = service.GetTempMachines().Single(x => x.Name.Equals(machine, StringComparison.OrdinalIgnoreCase));
            // The timestamp comes from the second call, while the version and id keep the first
            // call's values.
            Assert.Equal(new object[] { new DateTime(2024, 5, 2, 8, 0, 0), "1.0", "tv1", true }, new object[] { temp.DateTime, temp.Version, temp.TeamViewerID, temp.IsServer });
            var brief = service.GetTempMachinesShort().Single(x => x.Id == temp.Id);
            // The short listing leaves Version unset.
            Assert.Null(brief.Version);

            // Only the Id is needed to delete.
            service.DeleteTempMachine(new TempMachine { Id = temp.Id });
            Assert.DoesNotContain(service.GetTempMachinesShort(), x => x.Id == temp.Id);
        }
    }
}
