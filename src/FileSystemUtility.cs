/*
 * Static helpers that write a string or byte array to a file, replacing any existing one, and read
 * a whole file back as text or bytes. Both readers throw FileNotFoundException before opening when
 * the path does not exist.
 */
namespace LordeVan.Utilities.General
{
    using System.IO;

    public class FileSystemUtility
    {
        public static void WriteStringToNewFile(string filename, string data)
        {
            // FileMode.Create truncates an existing file, and FileShare.None blocks other handles
            // until the writer is disposed.
            using (FileStream fileStream = new FileStream(filename, FileMode.Create, FileAccess.Write, FileShare.None))
            using (StreamWriter writer = new StreamWriter(fileStream))
            {
                writer.Write(data);
            }
        }

        public static void WriteBytesToNewFile(string filename, byte[] data)
        {
            File.WriteAllBytes(filename, data);
        }

        public static string ReadEntireFile(string filename)
        {
            string text = null;

            if (!File.Exists(filename))
            {
                throw new FileNotFoundException("File cannot be read, file does not exist.", filename);
            }

            // With FileShare.None, opening fails with an IOException if another handle already has
            // the file open.
            using (FileStream fileStream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.None))
            using (StreamReader reader = new StreamReader(fileStream))
            {
                text = reader.ReadToEnd();
            }

            return text;
        }

        public static byte[] ReadEntireFileBytes(string filename)
        {
            byte[] bytes = null;

            if (!File.Exists(filename))
            {
                throw new FileNotFoundException("File cannot be read, file does not exist.", filename);
            }

            bytes = File.ReadAllBytes(filename);

            return bytes;
        }
    }
}
