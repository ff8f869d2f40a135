/*
 * Thin wrappers around protobuf-net's Serializer that turn a contract object into bytes or a file
 * and back again. Each method opens its own MemoryStream or FileStream and disposes it before
 * returning, so callers never hold a stream.
 */
using System.IO;
using ProtoBuf;

namespace Cyritro.Service.RPM
{
    public static class BinarySerializer
    {
        public static T ToObject<T>(byte[] bytes)
        {
            using (var ms = new MemoryStream(bytes))
            {
                return Serializer.Deserialize<T>(ms);
            }
        }

        public static byte[] ToBytes<T>(T instance)
        {
            using (var ms = new MemoryStream())
            {
                Serializer.Serialize(ms, instance);
                return ms.ToArray();
            }
        }

        public static void SaveToFile<T>(string filePathName, T instance)
        {
            // File.Create truncates any existing file, so each save replaces the earlier contents
            // instead of appending to them.
            using (var file = File.Create(filePathName))
            {
                Serializer.Serialize(file, instance);
            }
        }

        public static T ReadFromFile<T>(string filePathName)
        {
            using (var file = File.OpenRead(filePathName))
            {
                return Serializer.Deserialize<T>(file);
            }
        }
    }
}
