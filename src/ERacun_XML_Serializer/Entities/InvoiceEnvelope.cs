namespace XMLObjects.Entities
{
    public class InvoiceEnvelope
    {

        #region Konstruktor

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to deserialize this type.
        /// </summary>
        public InvoiceEnvelope()
        {
        }

        #endregion

    }//class end

}//namespace end
