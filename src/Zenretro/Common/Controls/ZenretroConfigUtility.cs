using System;
using System.IO;
using System.Runtime.Serialization;

namespace Zenretro.Common.Controls {
    /// <summary>
    /// Saves and loads settings, one file per settings type, in the program's application-data
    /// folder.
    /// </summary>
    public static class ZenretroConfigUtility {
        private static string PathOf(Type type) {
            return Path.Combine(Zenretro.Common.FileSystemLogic.Main.UserAppDataFolderPath, type.Name + ".config");
        }

        /// <summary>
        /// Writes the settings; a failure to write is ignored and the settings stay as they were on
        /// disk.
        /// </summary>
        public static void SaveConfig<T>(T config) where T : ZenretroConfig {
            try {
                using (FileStream stream = File.Create(PathOf(config.GetType())))
                    new DataContractSerializer(config.GetType()).WriteObject(stream, config);
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Reads the saved settings, or makes new ones when there are none or they cannot be read,
        /// then lets them fill in their defaults.
        /// </summary>
        public static T LoadConfig<T>() where T : ZenretroConfig, new() {
            T config = null;
            try {
                using (FileStream stream = File.OpenRead(PathOf(typeof(T))))
                    config = (T)new DataContractSerializer(typeof(T)).ReadObject(stream);
            } catch (Exception) {
            }
            if (config == null)
                config = new T();
            if (config.Title == null)
                config.Title = typeof(T).Name;
            config.ConfigurationConstructor();
            return config;
        }
    }
}
