/*
 * Contact subclass adding no members or behaviour of its own.
 */
using System.Xml.Serialization;

namespace XMLObjects.Entities
{
    public class AccountingContact : Contact
    {
        public AccountingContact()
        {

        }
    }
}
