/*
 * Loads a text file of whitespace-separated name/value pairs into a dictionary, offers typed reads
 * and writes over those string values, and writes every pair back on Save. Reads store their
 * default when a name is absent, so a later Save also persists defaults. Nothing reaches disk
 * until Save is called.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Loc_Config.Utils;

namespace Loc_Config {
    class ConfigFile {

        private Dictionary<String, string> Data;
        private String _configPath;


        internal ConfigFile(String path) {
            Data = new Dictionary<string, string>();

            _configPath = path;
            // A missing file leaves Data empty.
            try {
                using (StreamReader reader = new StreamReader(path)) {
                    string line;
                    while ((line = reader.ReadLine()) != null) {
                        // Only the first two tokens count: "WIDTH 1024 px" stores WIDTH=1024, a
                        // one-token line is skipped, and a repeated name keeps its last value.
                        String[] elements = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                        if (elements.Length >= 2) {
                            String name = elements[0].Trim();
                            String value = elements[1].Trim();
                            Data[name] = value;
                        }
                    }
                }
            } catch (Exception) { }
        }




        internal void Save() {
            // Overwrites the file, and the tab separator splits back into the same pair when the
            // constructor reads it again.
            using (StreamWriter writer = new StreamWriter(_configPath, false)) {
                foreach (KeyValuePair<String, string> pair in Data) {
                    writer.WriteLine("{0}\t{1}", pair.Key, pair.Value);
                }
            }
        }

        internal Resolution GetResolution() {
            // When absent, 800 and 600 are inserted into Data by these reads.
            int width = Read("WIDTH", 800);
            int height = Read("HEIGHT", 600);
            return new Resolution(width, height);
        }

        internal void SetResolution(Resolution resolution) {
            Write("WIDTH", resolution.X);
            Write("HEIGHT", resolution.Y);
        }




        internal void Write(String name, String value) {
            if (Data.ContainsKey(name)) {
                Data[name] = value;
            } else {
                Data.Add(name, value);
            }
        }

        /// <summary>
        /// Even a lookup changes Data when the name is missing.
        /// </summary>
        internal String Read(String name, String defaultValue) {
            if (!Data.ContainsKey(name)) {
                Data[name] = defaultValue;
            }
            return Data[name];
        }

        internal void Write(String name, int value) {
            Write(name, value.ToString());
        }

        internal void Write(String name, bool value) {
            Write(name, value ? "1" : "0");
        }

        internal void Write(String name, float value) {
            // Stored with two decimals, so 1.5 becomes "1.50".
            Write(name, value.ToString("0.00"));
        }

        internal int Read(String name, int defaultValue) {
            int result;
            // A stored value that fails to parse yields defaultValue.
            if (!int.TryParse(Read(name, defaultValue.ToString()), out result)) {
                result = defaultValue;
            }
            return result;
        }

        internal bool Read(String name, bool defaultValue) {
            // Only a stored "0" reads as false; any other text, such as "no", reads as true.
            return Read(name, defaultValue ? "1" : "0").ToLower() != "0";
        }

        internal float Read(String name, float defaultValue) {
            float result;
            // A missing name stores the default via plain ToString, not the two-decimal format
            // Write uses.
            if (!float.TryParse(Read(name, defaultValue.ToString()), out result)) {
                result = defaultValue;
            }
            return result;
        }
    }
}
