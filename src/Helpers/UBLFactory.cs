/*
 * Builds an IUBL21 by detecting the file's version, then calling that version type's constructor
 * with the path.
 */
#region

using System;

using XMLObjects.Validation;

#endregion

namespace XMLObjects.Helpers
{
    public abstract class UBLFactory
    {
        public static IUBL21 CreateNew(string path)
        {
            return (IUBL21)Activator.CreateInstance(XmlVersion.GetVersion(path).GetVersionType(), path);
        }
    }
}
