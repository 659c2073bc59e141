/*
 * Splits a profile string at its last hyphen into ID and Version: "FinaInvoice-2.0" gives
 * "FinaInvoice" and "2.0", and a string without a hyphen gets Version "1.0".
 */
using System;

namespace XMLObjects.Validation
{
	public class Profile
	{
		public Profile()
		{ 		
		}

		public Profile(string input)
		{
			if (input.Contains("-"))
			{
				this.ID = input.Substring(0, input.LastIndexOf('-'));
				this.Version = input.Substring(input.LastIndexOf('-') + 1); // + 1 to remove -
			}
			else
			{
				this.ID = input;
				this.Version = "1.0";
			}
		}

		public string ID { get; private set; }
		public string Version { get; private set; }
	}
}
