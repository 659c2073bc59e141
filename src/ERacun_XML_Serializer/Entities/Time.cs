/*
 * Time-of-day value built on XmlDateTime. It supplies a 24-hour HH:mm:ss format and its own error
 * text to the base class.
 */
using System;
using XMLObjects.Abstract;

namespace XMLObjects.Entities
{
    public class Time : XmlDateTime
    {
        #region Konstruktors
        public Time() 
        { 
        }

        public Time(DateTime date) : base(date)
        {
        }
        #endregion

        #region Properties
        protected override string Format
        {
            // HH is a 24-hour pattern, so 2:05:09 PM renders as 14:05:09.
            get { return "HH:mm:ss"; }
        }

        protected override string ErrorMessage
        {
            get { return "Neispravan format vremena!"; }
        }
        #endregion

    }//class end

}//namespace end
