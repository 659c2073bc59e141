/*
 * Reads the first ProfileID element of an XML file into a Profile and maps its ID to the
 * SchemaType used for validation and to the class used for loading. The constructor calls the
 * virtual Parse, so subclasses such as UBLVersion can collect more fields in the same pass.
 * Lookups use Profile.ID, which is the text before the last hyphen.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;

namespace XMLObjects.Validation
{
	public class XmlVersion
	{
		/// <summary>
		/// Keys are compared with Profile.ID: "MojEracunInvoice-short-1.0" gives ID
		/// "MojEracunInvoice-short", while a bare "MojEracunInvoice-short" splits to
		/// "MojEracunInvoice".
		/// </summary>
		private static readonly Dictionary<string, SchemaType> schemaTypes = new Dictionary<string, SchemaType>()
		{
			{ "MojEracunInvoice", SchemaType.HRInvoice },
			{ "MojEracunInvoice-short", SchemaType.HRInvoice },
			{ "MojEracunInvoice-reduced", SchemaType.UBLReduced },
			{ "FinaInvoice", SchemaType.HRInvoice }
		};
		
		private static readonly IDictionary<string, Type> versionTypes = new Dictionary<string, Type>
		{
			{ "MojEracunInvoice", typeof(UBL21) },
			{ "MojEracunInvoice-short", typeof(UBL21Short) },
			{ "MojEracunInvoice-reduced", typeof(UBL21Reduced) },
			{ "FinaInvoice", typeof(UBL21) }
		};

		public XmlVersion(string path)
		{
			// This virtual call runs an override before the derived constructor body, so the
			// override must not depend on anything set there.
			Parse(path);
		}

		public static XmlVersion GetVersion(string source)
		{
			return new XmlVersion(source);
		}

		protected virtual void Parse(string path)
		{
			using (var fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 4096))
			using (var xr = XmlReader.Create(fs))
			{
				while (xr.Read())
				{
					if (xr.LocalName == "ProfileID" && xr.NodeType == XmlNodeType.Element)
					{
						var pid = xr.ReadElementContentAsString();

						// An empty ProfileID stops the scan and leaves ProfileID null, the same as
						// a file that has no such element.
						if (string.IsNullOrEmpty(pid))
						{
							break;
						}
						else
						{
							this.ProfileID = new Profile(pid);
							break;
						}
					}
				}
			}
		}

		public Profile ProfileID { get; protected set; }

		public SchemaType GetSchema()
		{
			// Unlike GetVersionType, a null ProfileID throws here instead of returning null; an
			// unknown ID produces a message listing the accepted keys.
			if (ProfileID == null)
			{
				throw new ArgumentNullException("ProfileID not initiated");
			}

			if (!schemaTypes.ContainsKey(ProfileID.ID))
			{
				throw new ArgumentOutOfRangeException("Nepoznat ProfileID! Moguće vrijednosti: " + string.Join(", ", schemaTypes.Keys));
			}

			return schemaTypes[ProfileID.ID];
		}

		public Type GetVersionType()
		{
			if (ProfileID != null)
			{
				if (!versionTypes.ContainsKey(ProfileID.ID))
				{
					string s = "";
					foreach (string ss in versionTypes.Keys)
					{
						s += ss + ", ";
					}
					s = s.TrimEnd(new char[] { ',', ' ' });

					throw new ArgumentOutOfRangeException("Nepoznat ProfileID! Moguće vrijednosti: " + s);
				}
				else
				{
					return versionTypes[ProfileID.ID];
				}
			}

			// Reached only when no ProfileID was read.
			return null;
		}
	}
}
