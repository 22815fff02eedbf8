// Stand-in for the phone's launcher: starts the app on the stand-in device, then reads one
// command a line from standard input and prints the screen after each.
using System;

namespace Launcher
{
    static class Program
    {
        static int Main()
        {
            var device = Device.Start();
            Console.Write(device.Screen());
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                if (line.Trim() == "")
                    continue;
                Console.WriteLine("> " + line);
                try
                {
                    string refused = device.Run(line);
                    if (refused != null)
                        Console.WriteLine("refused: " + refused);
                }
                catch (Exception e)
                {
                    Console.WriteLine("CRASH: " + e);
                    return 1;
                }
                Console.Write(device.Screen());
                if (device.Activity.IsFinishing)
                    return 0;
            }
            return 0;
        }
    }
}
