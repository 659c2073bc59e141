/*
 * XmlFactory wraps one XmlSerializer fixed at construction and uses it for every read and write. T
 * is not checked against the serializer's type, so a mismatch fails on the cast or during
 * serialization.
 */
using System.IO;
using System.Xml.Serialization;

namespace XMLObjects.Factories
{
    public class XmlFactory {
        XmlSerializer serializer;

        public XmlFactory(XmlSerializer serializer) {
            this.serializer = serializer;
        }

        public XmlFactory(System.Type type) {
            serializer = new XmlSerializer(type);
        }

        public T Create<T>() where T : new() {
            return new T();
        }

        /// <summary>
        /// Opens an existing file for reading while others may still read or write it.
        /// </summary>
        public T Read<T>(string path, int bufferSize = 4096) where T : new() {
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, bufferSize)) {
                return Read<T>(fs);
            }
        }

        /// <summary>
        /// Throws InvalidCastException if the serialized root is not a T.
        /// </summary>
        public T Read<T>(Stream s) where T : new() {
            return (T)serializer.Deserialize(s);
        }

        public void SaveToStream<T>(T data, Stream s) where T : new() {
            serializer.Serialize(s, data);
        }

        /// <summary>
        /// FileMode.Create truncates an existing file before writing.
        /// </summary>
        public void SaveToFile<T>(T data, string filename, int bufferSize) {
            using (FileStream fs = new FileStream(filename, FileMode.Create, FileAccess.Write, FileShare.ReadWrite, bufferSize)) {
                serializer.Serialize(fs, data);
            }
        }
    }
}
