/*
 * Currency codes start at 1, so the default value 0 matches no member.
 */
namespace XMLObjects.Entities
{
	public enum CurrencyCode
	{
		HRK = 1,
		EUR = 2,
		KN = 3,
		USD = 4,
		GBP = 5,
		CZK = 6,
		DKK = 7,
		NOK = 8,
		SEK = 9,
		CHF = 10,
		PLN = 11,
		BAM = 12,
		HUF = 13
	}
}
