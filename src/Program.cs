/*
 * Opens the config file named by the first argument, applies width and height when both follow,
 * prints the resulting resolution as XxY, then saves.
 */
using System;

using Loc_Config.Utils;

namespace Loc_Config {
    class Program {

        static void Main(String[] args) {
            ConfigFile config = new ConfigFile(args[0]);
            if (args.Length >= 3) {
                config.SetResolution(new Resolution(int.Parse(args[1]), int.Parse(args[2])));
            }
            Resolution resolution = config.GetResolution();
            Console.WriteLine("{0}x{1}", resolution.X, resolution.Y);
            config.Save();
        }
    }
}
