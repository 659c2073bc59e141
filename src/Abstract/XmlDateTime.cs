/*
 * Wraps a nullable DateTime so XmlSerializer reads and writes it in a format and with an error
 * message that each subclass defines. ReadXml requires that exact format, while the Value setter
 * accepts any string DateTime.TryParse can read. Output goes through Value, so it always uses
 * Format.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace XMLObjects.Abstract
{
    public abstract class XmlDateTime : IXmlSerializable
    {
        protected DateTime? _date;

        protected abstract string Format { get; }
        protected abstract string ErrorMessage { get; }

        public XmlDateTime() { }
        public XmlDateTime(DateTime date)
        {
            _date = date;
        }

        protected string Value
        {
            // Yields null when no date has been set.
            get => _date?.ToString(Format);
            set
            {
                if (System.DateTime.TryParse(value, out var date) == false)
                    throw new ArgumentException(ErrorMessage);

                _date = date;
            }
        }

        public XmlSchema GetSchema() => null;

        public void ReadXml(XmlReader reader)
        {
            reader.MoveToContent();
            // Checked before ReadStartElement moves past the element; for an empty element _date
            // keeps its earlier value.
            bool wasEmpty = reader.IsEmptyElement;
            reader.ReadStartElement();

            if (!wasEmpty)
            {
                try
                {
                    // The null provider makes ParseExact use the current culture.
                    _date = DateTime.ParseExact(reader.ReadString(), Format, null);
                }
                catch (FormatException)
                {
                    // The parser's message is replaced with the subclass's ErrorMessage.
                    throw new FormatException(ErrorMessage);
                }
                reader.ReadEndElement();
            }
        }

        public void WriteXml(XmlWriter writer) => writer.WriteString(Value);

        public override string ToString() => Value;
    }
}
