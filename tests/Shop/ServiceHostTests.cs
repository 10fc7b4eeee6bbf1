/*
 * Opens MELRANIAManagerandED8 in a real WCF ServiceHost from the application configuration and
 * calls it over HTTP through a channel built with the same binding. The host is run on a thread of
 * its own, and any exception from that thread is carried back and rethrown so the test fails. The
 * calls check that an upload lands on disk, that the listings and web path work over the wire, and
 * that a service fault reaches the client with its message.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.Text;
using System.Threading;
using Melrania.CaldeVan;
using Xunit;
using UploadInfo = Melrania.CaldeVan.FileInfo;

namespace Melrania.ReleaseReporting.Tests.Shop
{
    public class ServiceHostTests
    {
        [Fact]
        public void TheConfiguredHostTakesUploadsAndReturnsFaultsOverHttp()
        {
            // Mono's WCF leaves a completed TransactionScope on the thread that opens the host, so the host gets a thread of its own
            Exception failure = null;
            // under Mono, the first Entity Framework start inside a hosted call leaves the test process's configuration unreadable
            Assert.False(new MELRANIAManagerandED8().IsClientExists(Database.Unique("nobody")));
            // Any exception is kept in failure, because an exception on another thread would not
            // fail the test by itself.
            var thread = new Thread(() => { try { HostAndCall(); } catch (Exception ex) { failure = ex; } });
            thread.Start();
            thread.Join();
            // Rethrown on the test thread after Join, so xUnit reports the host's failure.
            if (failure != null) throw failure;
        }

        static void HostAndCall()
        {
            // The configured SavePath folder is created before the host is opened.
            Directory.CreateDirectory(ConfigurationManager.AppSettings["SavePath"]);
            var host = new ServiceHost(typeof(MELRANIAManagerandED8));
            host.Open();
            try
            {
                var services = (ServicesSection)ConfigurationManager.GetSection("system.serviceModel/services");
                // The endpoint address is the first base address configured for the service, so
                // client and host stay on the same URL.
                var address = services.Services["Melrania.CaldeVan.MELRANIAManagerandED8"].Host.BaseAddresses[0].BaseAddress;
                // the client takes the service's own binding configuration (streamed, large messages)
                var binding = new BasicHttpBinding("ED8Binding");
                Assert.Equal(TransferMode.Streamed, binding.TransferMode);
                var factory = new ChannelFactory<ILTGManagerandED8>(binding, new EndpointAddress(address));
                ILTGManagerandED8 channel = factory.CreateChannel();

                Assert.Equal("You entered: 5", channel.GetData(5));

                var script = Guid.NewGuid();
                channel.UploadImage(new UploadInfo { id = script, ClientName = "any", DirectoryName = "pics", FileName = "a+b.png", fileStrem = new MemoryStream(Encoding.UTF8.GetBytes("image")) });
                // The file name "a+b.png" is stored on disk as "a{43}b.png" over the wire as well.
                Assert.Equal("image", File.ReadAllText(Path.Combine(ConfigurationManager.AppSettings["LocalImagePath"], script.ToString(), "pics", "a{43}b.png")));
                Assert.Equal(new[] { "pics" }, channel.GetImageSubDirectories("any", script));
                Assert.Equal("a+b.png", channel.GetImageData("any", script, "pics", "a+b.png", new[] { ".png" }).Single().FileName);

                string unknown = Database.Unique("nobody");
                var fault = Assert.ThrowsAny<FaultException>(() => channel.GetImageWebPath(unknown, Guid.Empty));
                // A client name the database does not know comes back as a FaultException whose
                // message names the host name that was looked up.
                Assert.Contains("Unable to find client with Hostname:" + unknown, fault.Message);

                ((IClientChannel)channel).Close();
                factory.Close();
            }
            finally
            {
                // Closed in finally so a failed assertion does not leave the base address held for
                // other tests.
                host.Close();
            }
        }
    }
}
