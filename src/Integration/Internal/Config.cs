/*
 * Resolves the schemas folder under the application's base directory once, when the class first
 * loads.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace XMLObjects {
	public static class Config {
        public readonly static string SCHEMADIR = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schemas");
	}
}
