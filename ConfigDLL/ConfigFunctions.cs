/*
 * Reads and writes a whole ConfigData with BinaryFormatter. Load needs an existing file, and Save
 * creates or truncates the file.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace ConfigDLL
{
    public static class ConfigFunctions
    {
        public static ConfigData Load(string FileName)
        {
            using (FileStream stream = new FileStream(FileName, FileMode.Open))
            {
                // A file that holds some other serialized type fails this cast with
                // InvalidCastException.
                return (ConfigData)new BinaryFormatter().Deserialize(stream);
            }
        }

        public static void Save(string FileName, ConfigData data)
        {
            using (FileStream stream = new FileStream(FileName, FileMode.Create))
            {
                new BinaryFormatter().Serialize(stream, data);
            }
        }
    }
}
