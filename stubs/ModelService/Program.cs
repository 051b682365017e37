// Stand-in for the model storage service: "LocalModelService.exe <store folder> <port>" serves until its input ends.
using System;

namespace LocalModelServer
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.WriteLine("usage: LocalModelService <store folder> <port>");
                return 1;
            }
            using (var host = new ModelServiceHost(args[0], int.Parse(args[1])))
            {
                Console.WriteLine("model service on " + host.Node + ", store " + args[0]);
                while (Console.In.ReadLine() != null) { }
            }
            return 0;
        }
    }
}
