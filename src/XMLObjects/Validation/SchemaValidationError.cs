/*
 * Holds one schema validation finding: severity, message, and the line and position where it
 * occurred.
 */
using System.Text;
using System.Xml.Schema;

namespace XMLObjects.Validation
{
    public class SchemaValidationError
    {               
        public XmlSeverityType Severity { get; set; }
        public string Message { get; set; }

        public int LineNumber { get; set; }
        public int Position { get; set; }

        /// <summary>
        /// Writes message, line and position on separate lines; Severity is left out.
        /// </summary>
        public string Dump()
        {
            StringBuilder s = new StringBuilder();
            s.AppendLine("Message: " + Message);
            s.AppendLine("LineNumber: " + LineNumber.ToString());
            s.AppendLine("Position: " + Position.ToString());
            return s.ToString();
        }
    }
}
