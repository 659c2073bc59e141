/*
 * Creates and reads OutgoingInvoice objects through one XmlFactory built for that type.
 */
#region

using System.IO;
using XMLObjects.UBLReduced;

#endregion

namespace XMLObjects.Factories
{
    public static class UBLReducedFactory
    {
        /// <summary>
        /// Built once when the class is first used, then shared by Create and both Read overloads.
        /// </summary>
        private static readonly XmlFactory instance = new XmlFactory(typeof(OutgoingInvoice));

        public static OutgoingInvoice Create()
        {
            return instance.Create<OutgoingInvoice>();
        }

        public static OutgoingInvoice Read(string path)
        {
            return instance.Read<OutgoingInvoice>(path, 4096);
        }
        public static OutgoingInvoice Read(Stream s)
        {
            return instance.Read<OutgoingInvoice>(s);
        }
    }
}
