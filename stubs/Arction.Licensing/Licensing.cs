// Stand-in for the chart maker's licence library, which no registry serves. Written from the
// chart's calls only: it accepts no key. Every key, empty or not, gets a trial licence, so the
// chart and the chart manager run in trial mode.
using System;
using System.ComponentModel;

namespace Arction.Licensing
{
	/// <summary>
	/// What the chart hands to LicenseManager.Validate: the licensed object and its key.
	/// </summary>
	public class LicenseInstance
	{
		public readonly object Owner;
		public readonly string Key;

		public LicenseInstance(object owner, string key)
		{
			Owner = owner;
			Key = key;
		}
	}

	/// <summary>
	/// The licence granted. With no key accepted, it is always a trial.
	/// </summary>
	public class CustomLicense : License
	{
		private readonly string m_strKey;

		internal CustomLicense(string key)
		{
			m_strKey = key ?? "";
		}

		public bool IsTrial
		{
			get { return true; }
		}

		public override string LicenseKey
		{
			get { return m_strKey; }
		}

		public override void Dispose()
		{
		}
	}

	/// <summary>
	/// Provider named by the LicenseProvider attribute of the licensed classes.
	/// </summary>
	public class CustomLicenseProvider : LicenseProvider
	{
		public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
		{
			LicenseInstance li = instance as LicenseInstance;
			return new CustomLicense(li == null ? null : li.Key);
		}
	}
}
