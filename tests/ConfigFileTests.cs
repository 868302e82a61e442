/*
 * xUnit tests for ConfigFile, each working on a temporary file. Each test either runs the program
 * or uses the ConfigFile API, then checks the saved lines or the values read back. Saved lines are
 * tab-separated name and value pairs, with true stored as 1.
 */
using System;
using System.IO;

using Loc_Config.Utils;
using Xunit;

namespace Loc_Config.Tests {
    public class ConfigFileTests {

        /// <summary>
        /// Writes text to a new temporary file and returns its path, so each test starts from known
        /// contents.
        /// </summary>
        private static String TempFile(String text) {
            String path = Path.GetTempFileName();
            File.WriteAllText(path, text);
            return path;
        }


        [Fact]
        public void StartSetsResolutionAndSaves() {
            String path = TempFile("");
            // Calls Main through the assembly entry point with the path, 1024 and 768, as a
            // command-line run would.
            typeof(ConfigFile).Assembly.EntryPoint.Invoke(null, new object[] { new String[] { path, "1024", "768" } });
            Assert.Equal(new[] { "WIDTH\t1024", "HEIGHT\t768" }, File.ReadAllLines(path));
        }

        [Fact]
        public void MissingFileGivesDefaultsAndSaveWritesThem() {
            // A random name in the temp folder, so no file exists until Save creates it.
            String path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            ConfigFile config = new ConfigFile(path);
            Resolution resolution = config.GetResolution();
            Assert.Equal((800, 600), (resolution.X, resolution.Y));
            config.Save();
            Assert.Equal(new[] { "WIDTH\t800", "HEIGHT\t600" }, File.ReadAllLines(path));
        }

        [Fact]
        public void SettingsAreSavedAndReadBack() {
            String path = TempFile("");
            ConfigFile config = new ConfigFile(path);
            config.Write("NAME", "player");
            config.Write("LEVEL", 3);
            config.Write("FULLSCREEN", true);
            config.Write("VOLUME", 0.75f);
            config.Save();
            Assert.Equal(new[] { "NAME\tplayer", "LEVEL\t3", "FULLSCREEN\t1", "VOLUME\t0.75" }, File.ReadAllLines(path));
            config = new ConfigFile(path);
            Assert.Equal("player", config.Read("NAME", ""));
            Assert.Equal(3, config.Read("LEVEL", 0));
            Assert.True(config.Read("FULLSCREEN", false));
            Assert.Equal(0.75f, config.Read("VOLUME", 0f));
        }

        [Fact]
        public void RepeatedNameKeepsLastValueAndLaterLines() {
            // Space-separated input also reads; the second WIDTH overrides the first, and the
            // lines after it still load.
            ConfigFile config = new ConfigFile(TempFile("WIDTH 1024\nHEIGHT 768\nWIDTH 1280\nFULLSCREEN 1\n"));
            Assert.Equal(1280, config.GetResolution().X);
            Assert.True(config.Read("FULLSCREEN", false));
        }

        [Fact]
        public void UnparsableNumberReadsAsDefault() {
            ConfigFile config = new ConfigFile(TempFile("WIDTH wide\nVOLUME loud\n"));
            // Values that fail to parse fall back to the supplied default.
            Assert.Equal(800, config.Read("WIDTH", 800));
            Assert.Equal(0.75f, config.Read("VOLUME", 0.75f));
        }
    }
}
