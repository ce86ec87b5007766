// Stand-in for the GC instrument: starts SimGCDevice behind SoapHost on localhost.
// Usage: mono GCDeviceStandIn.exe [url] [data directory]
//        (defaults: http://localhost:9110/ and data/ beside the exe); stop it with Ctrl+C.
using System;
using System.IO;
using System.Threading;

namespace GCDeviceStandIn
{
    public static class Program
    {
        public const string DefaultUrl = "http://localhost:9110/";

        public static string DefaultDataDir
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"); }
        }

        public static int Main(string[] args)
        {
            string url = args.Length > 0 ? args[0] : DefaultUrl;
            string data = args.Length > 1 ? args[1] : DefaultDataDir;
            using (var device = new SimGCDevice(data))
            using (var host = new SoapHost(device, url))
            {
                host.Start();
                Console.WriteLine("GC device stand-in listening on " + url);
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }
    }
}
