/*
 * Grants a license to every request without validating anything: design-time contexts get a
 * DesignTimeLicense and all others get a RuntimeLicense. Both license kinds keep the licensed type
 * and report its GUID string as the key.
 */
using System;
using System.Security.Permissions;
using System.Security;
using System.ComponentModel;

namespace Mideria.ProductActivation
{
	internal class FreeLicenceProvider : LicenseProvider
	{

		public override License GetLicense(System.ComponentModel.LicenseContext context, Type type, object instance, bool allowExceptions)
		{
			// Any mode other than Designtime falls through to RuntimeLicense; allowExceptions and
			// the instance are not consulted.
			if (context.UsageMode == LicenseUsageMode.Designtime)
			{
				return new DesignTimeLicense(type);
			}
			return new RuntimeLicense(type);
		}

		#region Nested Classes
		#region Runtime Licence
		internal class RuntimeLicense : License
		{
			private Type _Type;

			public RuntimeLicense(Type t)
			{
				// A null type is rejected here because LicenseKey reads its GUID later.
				if (t == null)
				{
					throw (new NullReferenceException("The licensed type reference may not be null."));
				}
				this._Type = t;
			}

			public override string LicenseKey
			{
				get
				{
					// The key is the type's GUID in the default hyphenated format, so the same
					// type always yields the same key.
					return this._Type.GUID.ToString();
				}
			}

			public override void Dispose()
			{
			}
		}
		#endregion

		#region Designtime License
		internal class DesignTimeLicense : License
		{
			private Type _Type;

			public DesignTimeLicense(Type t)
			{
				if (t == null)
				{
					throw (new NullReferenceException("The licensed type reference may not be null."));
				}
				this._Type = t;
			}

			public override string LicenseKey
			{
				get
				{
					return this._Type.GUID.ToString();
				}
			}

			public override void Dispose()
			{
			}
		}
		#endregion
		#endregion
	}
}
