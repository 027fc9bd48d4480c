/*
 * Adds DeepClone to any type, copying the object graph by binary-serializing it to memory and
 * reading it back.
 */
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

namespace Utility
{
    public static class ExtensionMethods
    {
        // Deep clone
        public static T DeepClone<T>(this T a)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Serialize(stream, a);
                // Rewinds so Deserialize reads from the first byte instead of the end.
                stream.Position = 0;
                return (T)formatter.Deserialize(stream);
            }
        }
    }

}
