/*
 * Identifies XML schemas, numbered 1 to 20 without gaps, so the default value 0 names none of
 * them.
 */
namespace XMLObjects.Validation
{
	public enum SchemaType
	{
		HRInvoice = 1,
		Adresar = 2,
		UpdateSBList = 3,
		UBLReduced = 4,
		XAdESv132 = 5,
		XAdESv141 = 6,
		xmldsig_core_schema = 7,
		UnqualifiedDataTypes = 8,
		CommonBasicComponents = 9,
		CommonAggregateComponents = 10,
		CCTS_CCT_SchemaModule = 11,
		CommonExtensionComponents = 12,
		CoreComponentParameters = 13,
		QualifiedDataTypes = 14,
		SignatureAggregateComponents = 15,
		SignatureBasicComponents = 16,
		/// <summary>
		/// Explicit numbers keep each value fixed even if members are reordered.
		/// </summary>
		HRInvoiceSolo = 17,
		AttachedDocument = 18,
		ExtensionContentDataType = 19,
		CommonSignatureComponents = 20
	}
}
