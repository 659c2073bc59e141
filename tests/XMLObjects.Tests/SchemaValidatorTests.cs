/*
 * Runs the schema validator against files produced by the sample builders, once unchanged and once
 * after a targeted text edit. It checks both the boolean verdict and the reports left behind. Each
 * test reads ValidationResult or ValidationErrors only after Validate has run.
 */
using System.IO;
using XMLObjects.Validation;
using Xunit;

namespace XMLObjects.Tests
{
    public class SchemaValidatorTests
    {
        [Fact]
        public void SavedInvoiceIsValid()
        {
            string path = Sample.Save(Sample.Build(), Sample.NewFolder());

            var validator = new SchemaValidator(path, SchemaType.HRInvoice);
            // The message argument shows the validator's report if the assertion fails.
            Assert.True(validator.Validate(), validator.ValidationResult?.Message);
            Assert.True(validator.ValidationResult.Success);
        }

        [Fact]
        public void ElementOutOfPlaceIsReportedWithItsLine()
        {
            string path = Sample.Save(Sample.Build(), Sample.NewFolder());
            string xml = File.ReadAllText(path);
            const string issueDate = "<cbc:IssueDate>2026-12-01</cbc:IssueDate>";
            // Moving IssueDate to just before ProfileID keeps the document well formed but breaks
            // element order. Exactly one error is therefore expected, and it names ProfileID.
            File.WriteAllText(path, xml.Replace(issueDate, "").Replace("<cbc:ProfileID>", issueDate + "<cbc:ProfileID>"));

            var validator = new SchemaValidator(path, SchemaType.HRInvoice);
            Assert.False(validator.Validate());
            var error = Assert.Single(validator.ValidationErrors);
            Assert.Contains("ProfileID", error.Message);
            Assert.True(error.LineNumber > 0);
            Assert.False(validator.ValidationResult.Success);
        }

        [Fact]
        public void LineWithoutPriceBreaksTheBusinessRules()
        {
            // Only the line price is missing, and the expected message comes from the business
            // rules.
            string path = Sample.Save(Sample.Build(withPrice: false), Sample.NewFolder());

            var validator = new SchemaValidator(path, SchemaType.HRInvoice);
            Assert.False(validator.Validate());
            Assert.Contains("Stavka br. 1 nema cijenu", validator.ValidationResult.Message);
            // The HTML form wraps the severity in a red span ahead of the message text.
            Assert.Contains("<span style='color: #FF0000'>ERROR</span> - Message: Stavka br. 1 nema cijenu", validator.ValidationResult.GetMessageAsHtml());
        }

        [Fact]
        public void OtherSchemaTypesAcceptGoodFilesAndRejectBrokenOnes()
        {
            string dir = Sample.NewFolder();
            var ubl = Sample.Build();
            // Each tuple holds a schema type, a known-good document and a replacement that breaks
            // it. The replacements put a date in the wrong format, rename an element, or delete an
            // element the schema needs.
            var cases = new[]
            {
                (SchemaType.HRInvoiceSolo, ubl.Invoice.Dump(false), "2026-12-01", "1.12.2026."),
                (SchemaType.AttachedDocument, ubl.AttachedDocuments[1].Dump(false), "cac:Attachment>", "cac:Prilog>"),
                (SchemaType.Adresar, IntegrationTests.Adresar, "<Email>a@example.hr</Email>", ""),
                (SchemaType.UpdateSBList, IntegrationTests.SBList, "<Type>B2B</Type>", "")
            };
            foreach (var (type, good, from, to) in cases)
            {
                string path = Path.Combine(dir, type + ".xml");
                File.WriteAllText(path, good);
                // These documents are bare fragments rather than the full envelope, and each is
                // checked with Validate(false).
                Assert.True(new SchemaValidator(path, type).Validate(false), type + " good");
                File.WriteAllText(path, good.Replace(from, to));
                Assert.False(new SchemaValidator(path, type).Validate(false), type + " broken");
            }
        }

        [Fact]
        public void ReducedInvoiceIsValidWithBusinessRules()
        {
            // Validate with no argument passes here, so the reduced sample satisfies both its
            // schema and its business rules.
            var validator = new SchemaValidator(Sample.SaveReduced(Sample.NewFolder()), SchemaType.UBLReduced);
            Assert.True(validator.Validate(), validator.ValidationResult?.Message);
        }
    }
}
