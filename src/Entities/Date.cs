/*
 * Date-only form of the XmlDateTime base, which overrides its format and error text.
 */
using System;
using System.Xml.Serialization;
using XMLObjects.Abstract;


namespace XMLObjects.Entities
{
    public class Date : XmlDateTime
    {
        public Date() { }        
        public Date(DateTime date) : base(date) { }

        /// <summary>
        /// Null when the base holds no value in _date.
        /// </summary>
        public DateTime? DateTime { get { return _date; } }


        /// <summary>
        /// Four-digit year, two-digit month and day.
        /// </summary>
        protected override string Format { get { return "yyyy-MM-dd"; } }

        protected override string ErrorMessage { get { return "Neispravan format datuma!"; } }        
    }
}
