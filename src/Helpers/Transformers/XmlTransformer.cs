/*
 * Converts an XML file to another profile with XSLT. Transform reads the source's profile ID, and
 * SetXsi turns that pair into a stylesheet path under the application base directory, stored in
 * xsiFn for Transform to load. With removeEmpty, output goes to a temporary file that a second
 * pass through the RemoveEmptyNodes stylesheet writes to the destination.
 */
#region

using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Xsl;

#endregion

namespace XMLObjects.Helpers.Transformers
{
    

    public class XmlTransformer
    {
        protected string xsiFn;
        protected string xsiRemoveEmpty = PlatformHelper.GetPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources\\Transformations\\RemoveEmptyNodes.xslt"));

        public virtual void Transform(string sourceFn, string destFn, string profileID, bool removeEmpty = false)
        {
 
            var src = Validation.XmlVersion.GetVersion(sourceFn);

            SetXsi(src.ProfileID.ID, profileID);

            // Nove settings da zadrima indent kakav je bio na originalnom
            var xslt = new XslCompiledTransform();
            // Enables the document() function and embedded script blocks in the stylesheet.
            var txsettings = new XsltSettings(true, true);

            xslt.Load(xsiFn, txsettings, null);

            var wrSettings = xslt.OutputSettings.Clone();
            wrSettings.Encoding = new UTF8Encoding(false); // no BOM

            if (removeEmpty)
            {
                // Temporary output beside the destination, e.g. out.xml gives out.xml-copy; it is
                // deleted only once the second pass completes.
                string tmpFn = destFn + "-copy";
                using (XmlWriter writer = XmlWriter.Create(tmpFn, wrSettings))
                {
                    xslt.Transform(sourceFn, writer);
                }

                xslt.Load(xsiRemoveEmpty);

                using (XmlWriter writer = XmlWriter.Create(destFn, wrSettings))
                {
                    xslt.Transform(tmpFn, writer);
                }

                File.Delete(tmpFn);
                return;
            }

            using (XmlWriter writer = XmlWriter.Create(destFn, wrSettings))
            {
                xslt.Transform(sourceFn, writer);
            }
        }

        protected virtual void SetXsi(string source, string target)
        {
            // Target names the folder and source the file: source A, target B gives
            // Transformations/B/A.xslt.
            string xsiPath = PlatformHelper.GetPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, string.Format("Resources\\Transformations\\{1}\\{0}.xslt", source, target)));

            if (File.Exists(xsiPath))
            {
                xsiFn = xsiPath;
            }
            else
            {
                throw new System.NotSupportedException("Incompatible conversion " + source + " to " + target);
            }
        }
    }
}
