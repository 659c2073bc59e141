/*
 * Extends XmlVersion to also read the UBLVersionID and CustomizationID text, matching elements by
 * local name in any namespace. The scan stops at the first ProfileID element, so either value that
 * appears after it stays null. Parse runs from the base constructor, before this class's empty
 * constructor body.
 */
using System.IO;
using System.Xml;

namespace XMLObjects.Validation
{
	public class UBLVersion : XmlVersion
	{
		public UBLVersion(string path) : base(path)
		{ 
		
		}

		protected override void Parse(string path)
		{
			using (var fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 4096))
			using (var xr = XmlReader.Create(fs))
			{
				while (xr.Read())
				{
					if (xr.LocalName == "UBLVersionID" && xr.NodeType == XmlNodeType.Element)
					{
						this.UBLVersionID = xr.ReadElementContentAsString();
					}
					if (xr.LocalName == "CustomizationID" && xr.NodeType == XmlNodeType.Element)
					{
						this.CustomizationID = xr.ReadElementContentAsString();
					}
					if (xr.LocalName == "ProfileID" && xr.NodeType == XmlNodeType.Element)
					{
						var pid = xr.ReadElementContentAsString();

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

		public string UBLVersionID { get; protected set; }
		public string CustomizationID { get; protected set; }
	}
}
