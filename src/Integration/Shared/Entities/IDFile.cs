/*
 * Pairs an integer Id with file content held as Base64 text, which GetBytes decodes.
 */
using System;

namespace XMLObjects {
    [Serializable()]
    public class IDFile {
        public int Id { get; set; }
        public string File { get; set; }

        public byte[] GetBytes() {
            return Convert.FromBase64String(File);
        }
    }
}
