using System;
using System.ComponentModel;
using Mideria.Cryptography;

namespace Fusion.Controls
{
    /// <summary>
    /// Grants a licence only for the serial number saved in the licence context, and only when
    /// that serial passes the serial check.
    /// </summary>
    internal class SerialLicenceProvider : LicenseProvider
    {
        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            string serial = context.GetSavedLicenseKey(type, null);
            if (serial != null && Crypter.Validate(serial))
            {
                return new SerialLicence(serial);
            }
            if (allowExceptions)
            {
                throw new LicenseException(type, instance, "A valid serial number is required.");
            }
            return null;
        }

        internal class SerialLicence : License
        {
            private string _Serial;

            public SerialLicence(string serial)
            {
                _Serial = serial;
            }

            public override string LicenseKey
            {
                get { return _Serial; }
            }

            public override void Dispose()
            {
            }
        }
    }
}
