// Stand-in for the cloud rendering services (see LocalRenderService): not the real services.
// mono RenderService.exe [registry-file]: listens on 127.0.0.1, prints its address and writes the host's
// registry settings that point the clients here to registry-file (for CADHOST_REGISTRY); stops on Enter (or
// when killed, if its input is not a terminal).
using System;
using System.IO;
using System.Threading;

namespace RenderService
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            using (var service = new LocalRenderService { Log = Console.Out })
            {
                if (args.Length > 0) File.WriteAllText(args[0], service.RegistryText(@"Software\CadHost\R1\Product"));
                Console.WriteLine("Render service listening on " + service.BaseUrl + "/");
                if (Console.IsInputRedirected) Thread.Sleep(Timeout.Infinite);
                else Console.ReadLine();
            }
            return 0;
        }
    }
}
