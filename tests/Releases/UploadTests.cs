using System;
using System.Configuration;
using System.IO;
using System.ServiceModel;
using System.Text;
using System.Threading;
using Melrania.CaldeVan;
using Xunit;
using FileInfo = Melrania.CaldeVan.FileInfo;

namespace Melrania.ReleaseReporting.Tests.Releases
{
    /// <summary>Job 6: SQL scripts and the price file uploaded by the editor.</summary>
    public class UploadTests
    {
        /// <summary>
        /// Wraps the text as a UTF-8 stream, the body the upload operations read.
        /// </summary>
        static Stream Text(string text)
        {
            return new MemoryStream(Encoding.UTF8.GetBytes(text));
        }

        [Fact]
        public void ScriptUploadedOverTheRunningServiceLandsInSavePathAndIsDeleted()
        {
            string savePath = ConfigurationManager.AppSettings["SavePath"];
            // This has no effect if the folder exists, and it means the service can write on a
            // fresh machine.
            Directory.CreateDirectory(savePath);
            Guid id = Guid.NewGuid();
            // Mono's WCF leaves a completed TransactionScope on the thread that opens a host or channel factory
            // (later database calls on that thread then throw), so the service and its caller run on a thread of their own
            Exception failure = null;
            // An exception on this thread would not fail the test, so it is kept in failure and
            // rethrown after Join.
            var thread = new Thread(() =>
            {
                var host = new ServiceHost(typeof(MELRANIAManagerandED8));
                host.Open();
                try
                {
                    // Streamed transfer with the largest message size, so the upload body is sent
                    // as a stream and not refused for its size.
                    var binding = new BasicHttpBinding { TransferMode = TransferMode.Streamed, MaxReceivedMessageSize = int.MaxValue };
                    var factory = new ChannelFactory<ILTGManagerandED8>(binding, "http://127.0.0.1:8731/MELRANIAManagerandED8");
                    ILTGManagerandED8 channel = factory.CreateChannel();
                    channel.UploadFile(new FileInfo { id = id, ClientName = "ed8", fileStrem = Text("INSERT INTO ads VALUES (1);") });
                    // The script is saved as "<id>.sql" directly in SavePath, with its text
                    // unchanged.
                    Assert.Equal("INSERT INTO ads VALUES (1);", File.ReadAllText(Path.Combine(savePath, id + ".sql")));

                    channel.DeleteFile(id.ToString(), "ed8", "ads.sql");
                    Assert.False(File.Exists(Path.Combine(savePath, id + ".sql")));
                    // deleting a script that is not there is no error
                    channel.DeleteFile(id.ToString(), "ed8", "ads.sql");
                    // an id that leads out of SavePath deletes nothing
                    string outside = Path.Combine(savePath, "..", id + ".sql");
                    File.WriteAllText(outside, "");
                    // An error in the service reaches the caller as a FaultException.
                    Assert.ThrowsAny<FaultException>(() => channel.DeleteFile("../" + id, "ed8", "ads.sql"));
                    Assert.True(File.Exists(outside));
                    File.Delete(outside);
                    factory.Close();
                }
                catch (Exception ex) { failure = ex; }
                finally { host.Close(); }
            });
            thread.Start();
            thread.Join();
            // Rethrown on the test thread so xUnit reports the failure.
            if (failure != null) throw failure;
        }

        [Fact]
        public void PriceFileIsWrittenToItsFixedFile()
        {
            // the operation writes the fixed Windows file C:\Ixlerel\EuroPrices.txt; under Mono that name is one relative file name
            string priceFile = Path.GetFullPath(@"C:\Ixlerel\EuroPrices.txt");
            string prices = "EUR;" + Guid.NewGuid();
            try
            {
                new MELRANIAManagerandED8().UploadIxlerelPriceFile(new FileInfo { ClientName = "ed8", fileStrem = Text(prices) });
                Assert.Equal(prices, File.ReadAllText(priceFile));
            }
            finally
            {
                // Deleted even on failure so the next run cannot read an old price file.
                File.Delete(priceFile);
            }
        }
    }
}
