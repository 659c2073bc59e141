/*
 * Checks an XML file against an XSD set chosen by SchemaType and then, if asked, against
 * item-level business rules, collecting every problem in the shared ValidationErrors list. The
 * constructor stores the file and schema locations and calls Init, which builds reusable
 * XmlReaderSettings whose event handler appends schema errors and warnings. Validate clears the
 * list and streams the file through a validating reader. It then loads the file through UBLFactory
 * for CheckBussinessRules and records the list in a ValidationResult. ValidationResult builds a
 * text or HTML report from GetValidationErrors and HasWarnings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using XMLObjects.Abstract;
using XMLObjects.Helpers;
using XMLObjects.Properties;

namespace XMLObjects.Validation
{
	/// <summary>
	/// XML field validator based on .XSD schema
	/// </summary>
	public class SchemaValidator
	{
		/// <summary>
		/// Holds schema file paths
		/// </summary>
		private static readonly Dictionary<SchemaType, string> schemaNames = new Dictionary<SchemaType, string>
		{
			{ SchemaType.HRInvoice, @"UBL-2.1\xsd\maindoc\OutgoingInvoicesData.xsd" },
			{ SchemaType.HRInvoiceSolo, @"UBL-2.1\xsd\maindoc\HRInvoice.xsd" },
			{ SchemaType.AttachedDocument, @"UBL-2.1\xsd\maindoc\UBL-AttachedDocument-2.1.xsd" },
			{ SchemaType.Adresar, @"merSchemas\merAdresar.xsd" },
			{ SchemaType.UpdateSBList, @"merSchemas\merSBList.xsd" },
			{ SchemaType.UBLReduced, @"UBLReduced\UBLReduced.xsd" },
			{ SchemaType.XAdESv132, @"UBL-2.1\xsd\common\UBL-XAdESv132-2.1.xsd" },
			{ SchemaType.XAdESv141, @"UBL-2.1\xsd\common\UBL-XAdESv141-2.1.xsd" },
			{ SchemaType.xmldsig_core_schema, @"UBL-2.1\xsd\common\UBL-xmldsig-core-schema-2.1.xsd" },
			{ SchemaType.UnqualifiedDataTypes, @"UBL-2.1\xsd\common\UBL-UnqualifiedDataTypes-2.1.xsd" },
			{ SchemaType.CommonBasicComponents, @"UBL-2.1\xsd\common\UBL-CommonBasicComponents-2.1.xsd" },
			{ SchemaType.CommonAggregateComponents, @"UBL-2.1\xsd\common\UBL-CommonAggregateComponents-2.1.xsd" },
			{ SchemaType.CCTS_CCT_SchemaModule, @"UBL-2.1\xsd\common\CCTS_CCT_SchemaModule-2.1.xsd" },
			{ SchemaType.CommonExtensionComponents, @"UBL-2.1\xsd\common\UBL-CommonExtensionComponents-2.1.xsd" },
			{ SchemaType.CoreComponentParameters, @"UBL-2.1\xsd\common\UBL-CoreComponentParameters-2.1.xsd" },
			{ SchemaType.QualifiedDataTypes, @"UBL-2.1\xsd\common\UBL-QualifiedDataTypes-2.1.xsd" },
			{ SchemaType.SignatureAggregateComponents, @"UBL-2.1\xsd\common\UBL-SignatureAggregateComponents-2.1.xsd" },
			{ SchemaType.SignatureBasicComponents, @"UBL-2.1\xsd\common\UBL-SignatureBasicComponents-2.1.xsd" },
			{ SchemaType.ExtensionContentDataType, @"UBL-2.1\xsd\common\UBL-ExtensionContentDataType-2.1.xsd" },
			{ SchemaType.CommonSignatureComponents, @"UBL-2.1\xsd\common\UBL-CommonSignatureComponents-2.1.xsd" }
		};
		/// <summary>
		/// Xml file path to validate
		/// </summary>
		private string _path;
		/// <summary>
		/// Base directory of Xml schema files (e.g. C:\Schemas)
		/// </summary>
		private string _schemaPath;
		/// <summary>
		/// Xml schema file type
		/// </summary>
		private SchemaType _schemaType;
		/// <summary>
		/// Xml reader settings
		/// </summary>
		private XmlReaderSettings settings;

		/// <summary>
		/// SchemaValidator constructor
		/// </summary>
		/// <param name="path">Xml file path to validate</param>
		/// <param name="schemaType">Xml schema file type</param>
		/// <param name="schemaPath">Base directory of Xml schema files (e.g. C:\Schemas)</param>
		public SchemaValidator(string path, SchemaType schemaType, string schemaPath = "")
		{
			this._path = path;
			this._schemaPath = schemaPath;
			this._schemaType = schemaType;

			// Init runs here, so the schema files are read at construction: a SchemaType missing
			// from schemaNames throws KeyNotFoundException from the constructor, and an unreadable
			// schema file fails here rather than in Validate.
			this.Init();
		}

		/// <summary>
		/// Validation exceptions list
		/// </summary>
		public List<SchemaValidationError> ValidationErrors { get; private set; }

		/// <summary>
		/// Initializes validation settings from the schema directory
		/// </summary>
		private void Init()
		{
			settings = new XmlReaderSettings();
			// With a resolver set, imports and includes inside the schemas can be loaded from
			// their locations on disk.
			settings.Schemas.XmlResolver = new XmlUrlResolver();

			// The relative entry from schemaNames is rooted at the constructor's schemaPath, or at
			// Config.SCHEMADIR when that argument is null or empty; for example "C:\Schemas" with
			// UBLReduced gives C:\Schemas\UBLReduced\UBLReduced.xsd before it goes through
			// PlatformHelper.GetPath.
			var schemaPath = PlatformHelper.GetPath(
				!string.IsNullOrEmpty(_schemaPath)
				? Path.Combine(_schemaPath, schemaNames[_schemaType])
				: Path.Combine(Config.SCHEMADIR, schemaNames[_schemaType]));

			settings.ValidationType = ValidationType.Schema;
			// ProcessInlineSchema lets schemas embedded in the document take part,
			// ReportValidationWarnings sends warnings to the handler, and
			// ProcessIdentityConstraints enforces key, unique and keyref constraints.
			settings.ValidationFlags = 
				  XmlSchemaValidationFlags.ProcessInlineSchema
				| XmlSchemaValidationFlags.ReportValidationWarnings
				| XmlSchemaValidationFlags.ProcessIdentityConstraints;
			// The handler only fires while a reader built from these settings is read in Validate,
			// by which time ValidationErrors exists.
			settings.ValidationEventHandler += new ValidationEventHandler(schemaValidationEventHandler);

			// Only HRInvoice registers its dependent schemas one by one and compiles the set here;
			// every other type adds just its main file.
			if (_schemaType != SchemaType.HRInvoice)
			{
				settings.Schemas.Add(null, schemaPath);
			}
			else
			{
				settings.Schemas.Add(null, schemaPath);
				settings.Schemas.Add(null, GetPath(SchemaType.AttachedDocument));
				settings.Schemas.Add(null, GetPath(SchemaType.UnqualifiedDataTypes));
				settings.Schemas.Add(null, GetPath(SchemaType.CommonBasicComponents));
				settings.Schemas.Add(null, GetPath(SchemaType.CommonAggregateComponents));
				settings.Schemas.Add(null, GetPath(SchemaType.CCTS_CCT_SchemaModule));
				settings.Schemas.Add(null, GetPath(SchemaType.CommonExtensionComponents));
				settings.Schemas.Add(null, GetPath(SchemaType.CoreComponentParameters));
				settings.Schemas.Add(null, GetPath(SchemaType.ExtensionContentDataType));
				settings.Schemas.Add(null, GetPath(SchemaType.QualifiedDataTypes));
				settings.Schemas.Add(null, GetPath(SchemaType.XAdESv132));
				settings.Schemas.Add(null, GetPath(SchemaType.XAdESv141));
				settings.Schemas.Add(null, GetPath(SchemaType.SignatureAggregateComponents));
				settings.Schemas.Add(null, GetPath(SchemaType.SignatureBasicComponents));
				settings.Schemas.Add(null, GetPath(SchemaType.CommonSignatureComponents));

				// The xmldsig core schema is read through its own reader so that DTD processing
				// can be allowed for that file alone, with entity expansion capped at 4096
				// characters.
				var xdsigSettings = new XmlReaderSettings
				{
					ProhibitDtd = false,
					MaxCharactersFromEntities = 1024 * 4,
					ValidationType = ValidationType.Schema
				};
				// The reader is disposed as soon as Add returns; the schema set keeps the parsed
				// schema.
				using (var xdsig = XmlReader.Create(GetPath(SchemaType.xmldsig_core_schema), xdsigSettings))
					settings.Schemas.Add(null, xdsig);
				// Compiling now means that reference errors between the many files surface at
				// construction. In the other branch, compilation happens when the first validating
				// reader is created.
				settings.Schemas.Compile();
			}

			// Validate clears this instance instead of replacing it, so anyone holding the list
			// sees each new run.
			ValidationErrors = new List<SchemaValidationError>();
		}

		/// <summary>
		/// Builds path from schemaNames dictionary
		/// </summary>
		/// <param name="type">Schema file type</param>
		/// <returns>Absolute path to schema file</returns>
		private string GetPath(SchemaType type)
		{
			// Uses the same root rule as Init's main path and is applied to each dependency of
			// HRInvoice.
			return PlatformHelper.GetPath(
				!string.IsNullOrEmpty(_schemaPath)
				? Path.Combine(_schemaPath, schemaNames[type])
				: Path.Combine(Config.SCHEMADIR, schemaNames[type]));
		}

		/// <summary>
		/// Extracts .XSD file from resources
		/// </summary>
		/// <param name="key">Resource introspection key</param>
		/// <returns>XmlReader object for validation</returns>
		[System.Obsolete]
		private XmlReader LoadSchema(string key)
		{
			// Reads a schema from string resources instead of disk; a missing key makes GetString
			// return null, which StringReader rejects with ArgumentNullException.
			return XmlReader.Create(new StringReader(Resources.ResourceManager.GetString(key)));
		}

		/// <summary>
		/// Validate an Xml file by XSD schema
		/// </summary>
		/// <returns>Result of validation</returns>
		public bool Validate(bool checkBussinessRules = true)
		{
			// Entries from an earlier call are discarded, so the result reflects only this run.
			ValidationErrors.Clear();

			// FileShare.Delete lets another process delete the file while it is open but denies it
			// read and write access.
			using (var fs = new FileStream(_path, FileMode.Open, FileAccess.Read, FileShare.Delete))
			using (var reader = XmlReader.Create(fs, settings))
			{
				// Reading every node is what drives validation. Schema problems reach
				// schemaValidationEventHandler without stopping the loop, while malformed XML
				// throws XmlException, which ends the read and is recorded with its position.
				try
				{
					while (reader.Read()) ;
				}
				catch (XmlException ex)
				{
					ValidationErrors.Add(new SchemaValidationError
					{
						Severity = XmlSeverityType.Error,
						Message = ex.Message,
						LineNumber = ex.LineNumber,
						Position = ex.LinePosition
					});
				}
			}

            try
            {
				// Business rules run even when schema errors were already found, so both kinds can
				// appear in one report.
				if (checkBussinessRules)
				{
					// UBLFactory.CreateNew parses the file a second time into an IUBL21, which the
					// using block disposes after the check.
					using (var ubl = UBLFactory.CreateNew(_path))
					{
						CheckBussinessRules(ubl);
					}
				}
            }
			catch(XmlException ex)
			{
				ValidationErrors.Add(new SchemaValidationError
				{
					Severity = XmlSeverityType.Error,
					Message = ex.Message,
					LineNumber = ex.LineNumber,
					Position = ex.LinePosition
				});
			}
			catch (InvalidOperationException ex)
			{
				var e = new SchemaValidationError
				{
					Severity = XmlSeverityType.Error,
					Message = ex.Message + " " + (ex.InnerException != null ? ex.InnerException.Message : ""),
					LineNumber = 0,
					Position = 0
				};
				// If the message lacks the expected markers, Substring gets a bad index and throws
				// ArgumentOutOfRangeException, a subclass of ArgumentException, so line and column
				// stay 0.
				try
				{
					// For "There is an error in XML document (12, 34).", rowNum is the text
					// between '(' and ',', which is "12". colNum starts after ',' and runs
					// IndexOf(')') - IndexOf(", ") - 1 characters, which gives " 34", trimmed to
					// "34".
					var rowNum = ex.Message.Substring(ex.Message.IndexOf('(') + 1, ex.Message.IndexOf(',') - ex.Message.IndexOf('(') - 1);
					var colNum = ex.Message.Substring(ex.Message.IndexOf(',') + 1, ex.Message.IndexOf(')') - ex.Message.IndexOf(", ") - 1).Trim();
					int rnum = 0, cnum = 0;
					// Text that is not numeric leaves the value at 0 instead of throwing.
					int.TryParse(rowNum, out rnum);
					int.TryParse(colNum, out cnum);
					e.LineNumber = rnum;
					e.Position = cnum;
				}
				catch (ArgumentException) { }
				ValidationErrors.Add(e);
			}

			// The result is built after both phases, so the report holds both schema and
			// business-rule entries.
			ValidationResult = new ValidationResult(this);

			// Warnings never make this false, including messages that the handler downgraded to
			// warnings.
			return !ValidationErrors.Exists(x => x.Severity == XmlSeverityType.Error);
		}

		/// <summary>
		/// Checks whether Xml file is valid by bussiness rules
		/// </summary>
		/// <param name="ubl">UBL21 object reference</param>
		/// <returns>Validation result</returns>
		private bool CheckBussinessRules(IUBL21 ubl)
		{
			// Success is judged by whether this call added entries, not by errors already left in
			// the list by schema validation.
			int before = ValidationErrors.Count;

			if (ubl.Stavke != null)
			{
				// This 1-based counter is used in the messages and advances for every item,
				// whether or not the item has faults.
				int i = 1;
				foreach (IInvoiceLine stavka in ubl.Stavke)
				{
					// Each item can add up to three errors, one per failed check; for example, a
					// second item lacking both RedniBroj and Naziv adds two entries, both numbered
					// 2.
					if (string.IsNullOrEmpty(stavka.RedniBroj))
					{
						ValidationErrors.Add(new SchemaValidationError()
						{
							Message = "Stavka br. " + i + " nema redni broj",
							Severity = XmlSeverityType.Error
						});
					}
					if (string.IsNullOrEmpty(stavka.Naziv))
					{
						ValidationErrors.Add(new SchemaValidationError()
						{
							Message = "Stavka br. " + i + " nema naziv",
							Severity = XmlSeverityType.Error
						});
					}
					if (!stavka.CijenaPostoji)
					{
						ValidationErrors.Add(new SchemaValidationError()
						{
							Message = "Stavka br. " + i + " nema cijenu",
							Severity = XmlSeverityType.Error
						});
					}

					i++;
				}
			}
			else
			{
                // A null Stavke adds exactly one error. An empty list passes, because the loop
                // adds nothing.
                ValidationErrors.Add(new SchemaValidationError()
                {
                    Message = "Račun nema navedene stavke!",
                    Severity = XmlSeverityType.Error
                });
            }

			return before == ValidationErrors.Count;
		}

		/// <summary>
		/// Checks whether the validation result has warnings
		/// </summary>
		public bool HasWarnings
		{
			get
			{
				// Used only by ValidationResult to decide whether to print the warnings heading.
				return ValidationErrors.Exists(x => x.Severity == XmlSeverityType.Warning);
			}
		}

		/// <summary>
		/// Handling every Xml schema error
		/// </summary>
		/// <param name="sender">Sending object</param>
		/// <param name="e">Xml schema validation event args</param>
		private void schemaValidationEventHandler(object sender, ValidationEventArgs e)
		{
			// Warnings that mention InvoiceIssuePlace, InvoiceIssuer, AccountingDocumentLabel or
			// IssuerLogo are dropped entirely; errors containing the same words are kept.
			if (e.Severity == XmlSeverityType.Warning)
			{
				if (e.Message.Contains("InvoiceIssuePlace") || e.Message.Contains("InvoiceIssuer") ||
					e.Message.Contains("AccountingDocumentLabel") || e.Message.Contains("IssuerLogo"))
				{
					return;
				}
			}

			// Any message mentioning ElectronicID is stored as a warning even if it was reported
			// as an error, so it cannot fail Validate. The position is taken from the event's
			// schema exception.
			ValidationErrors.Add(new SchemaValidationError
			{
				Severity = e.Message.Contains("ElectronicID") ? XmlSeverityType.Warning : e.Severity,
				Message = e.Message,
				LineNumber = e.Exception.LineNumber,
				Position = e.Exception.LinePosition
			});
		}

		/// <summary>
		/// Builds validation result from list of errors
		/// </summary>
		/// <param name="severity">Severity type</param>
		/// <returns>String error message accoriding to severity type</returns>
		public string GetValidationErrors(XmlSeverityType severity)
		{
			var builder = new StringBuilder();
			foreach (var v in ValidationErrors)
			{
				if (v.Severity == severity)
				{
					// Each matching entry gets a prefix for its severity and is followed by a
					// blank line. Entries of the other severity are skipped, so an empty string
					// means there are none.
					builder.AppendLine((severity == XmlSeverityType.Error ? "ERROR - " : "Warning - ") + v.Dump());
					builder.AppendLine("");
				}
			}
			return builder.ToString();
		}

		/// <summary>
		/// Complex validation result accessor
		/// </summary>
		public ValidationResult ValidationResult { get; private set; }
	}

	/// <summary>
	/// Class for converting SchemaValidator result to a strongly typed result format
	/// </summary>
	public class ValidationResult : XMLObjects.Abstract.Result
	{
		public ValidationResult(bool success, string message)
		{
			this.Success = success;
			this.Message = message;
		}

		public ValidationResult(SchemaValidator sv)
		{
			// Success is recomputed from the list as it stands, which matches Validate's return
			// value when the result is built at the end of that method.
			this.Success = !sv.ValidationErrors.Exists(x => x.Severity == XmlSeverityType.Error);

			var builder = new StringBuilder();

			// With one error and no warnings, the message reads "valid=False", then "errors: ",
			// then the "ERROR - ..." entry and a blank line, then an empty warnings section.
			builder.Append("valid=" + this.Success);
			builder.AppendLine();
			builder.Append(!this.Success ? "errors: " + Environment.NewLine : String.Empty);
			builder.Append(sv.GetValidationErrors(XmlSeverityType.Error));
			builder.AppendLine();
			builder.Append(sv.HasWarnings ? "warnings: " + Environment.NewLine : String.Empty);
			builder.Append(sv.GetValidationErrors(XmlSeverityType.Warning));

			this.Message = builder.ToString();
		}

		public string GetMessageAsHtml()
		{
			// The message is encoded first so that its text is not taken as markup. Line breaks
			// then become <br /> and every "ERROR" or "Warning" is colored, including occurrences
			// inside message text.
			return System.Net.WebUtility.HtmlEncode(Message)
				.Replace(Environment.NewLine, "<br />")
				.Replace("ERROR", "<span style='color: #FF0000'>ERROR</span>")
				.Replace("Warning", "<span style='color: #FFAA00'>Warning</span>");
		}
	}
}
