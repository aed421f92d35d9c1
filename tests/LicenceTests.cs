/*
 * Checks licensing through the .NET LicenseManager: Fusion controls must refuse to be built
 * without a valid serial, the Mideria free provider must grant a runtime licence, and AboutForm
 * takes its size from its image. SavedKeyContext returns an invalid serial as the saved key for
 * any type, so a control that asks for its licence gets a key it has to reject.
 */
using System;
using System.ComponentModel;
using Fusion.Controls;
using Xunit;

namespace Tests
{
    public class LicenceTests
    {
        class SavedKeyContext : LicenseContext
        {
            public override string GetSavedLicenseKey(Type type, System.Reflection.Assembly resourceAssembly)
            {
                return "NOT-A-VALID-SERIAL";
            }
        }

        [Fact]
        public void LicensedControlsRefuseWithoutAValidSerial()
        {
            // With the default context DesignerControl finds no key at all and must throw.
            Assert.Throws<LicenseException>(() => new DesignerControl());
            LicenseContext before = LicenseManager.CurrentContext;
            // LicenseManager.CurrentContext is process-wide, so the swap is undone in finally and
            // cannot leak into other tests.
            LicenseManager.CurrentContext = new SavedKeyContext();
            try
            {
                Assert.Throws<LicenseException>(() => new ThemeToolStripButton());
            }
            finally
            {
                LicenseManager.CurrentContext = before;
            }
        }

        [Fact]
        public void FreeLicenceProviderGrantsARuntimeLicenceKeyedByTheTypeGuid()
        {
            // The provider is loaded by name, with throwOnError true, and created with nonPublic
            // true, which also accepts a non-public constructor; no compile-time reference to it
            // is needed.
            Type type = Type.GetType("Mideria.ProductActivation.FreeLicenceProvider, Mideria.ProductActivation", true);
            LicenseProvider provider = (LicenseProvider)Activator.CreateInstance(type, true);

            License licence = provider.GetLicense(LicenseManager.CurrentContext, typeof(LicenceTests), null, true);

            Assert.Equal("RuntimeLicense", licence.GetType().Name);
            // The key must be the GUID of the type passed in, here LicenceTests, in its default
            // string form.
            Assert.Equal(typeof(LicenceTests).GUID.ToString(), licence.LicenseKey);
        }

        [Fact]
        public void AboutFormIsSizedToItsImage()
        {
            // A null image throws, and a 120 by 80 image gives a form of exactly 120 by 80.
            Assert.Throws<ArgumentNullException>(() => new AboutForm(null));
            using (AboutForm about = new AboutForm(new System.Drawing.Bitmap(120, 80)))
            {
                Assert.Equal(new System.Drawing.Size(120, 80), about.Size);
            }
        }
    }
}
