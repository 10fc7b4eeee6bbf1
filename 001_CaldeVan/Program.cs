/*
 * Creates the SavePath folder from the app settings, opens a WCF host for MELRANIAManagerandED8,
 * prints its endpoint addresses, then blocks its thread forever so the process, and with it the
 * host, keeps running.
 */
using System;
using System.Configuration;
using System.IO;
using System.ServiceModel;
using System.Threading;

namespace Melrania.CaldeVan
{
    public class Program
    {
        public static void Main(string[] args)
        {
            Directory.CreateDirectory(ConfigurationManager.AppSettings.Get("SavePath"));

            ServiceHost host = new ServiceHost(typeof(MELRANIAManagerandED8));
            host.Open();
            foreach (var endpoint in host.Description.Endpoints)
            {
                Console.WriteLine("MELRANIAManagerandED8 listening on " + endpoint.Address);
            }
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
