// Stand-in for QLicense (an outside licence library, not served by any registry here). There is no
// licence service or key here: this stand-in refuses every licence (status INVALID) and makes none.
using System;
using System.Security.Cryptography;
using System.Text;

namespace QLicense
{
	public enum LicenseStatus
	{
		UNDEFINED,
		VALID,
		INVALID,
		CRYPTOGRAPHIC_EXCEPTION
	}

	/// <summary>Base of the application's licence class.</summary>
	public abstract class LicenseEntity
	{
	}

	public static class HardwareInfo
	{
		/// <summary>A machine id for the application: hex groups of a hash of the machine's name and the application name.</summary>
		public static string GenerateUID(string appName)
		{
			using (var sha = SHA256.Create())
			{
				byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName + "|" + appName));
				var sb = new StringBuilder();
				for (int i = 0; i < 10; i++)
				{
					if (i > 0 && i % 2 == 0)
						sb.Append('-');
					sb.Append(hash[i].ToString("X2"));
				}
				return sb.ToString();
			}
		}
	}

	public static class LicenseHandler
	{
		/// <summary>Refuses every licence: returns null with status INVALID.</summary>
		public static LicenseEntity ParseLicenseFromBASE64String(Type licenseObjType, string licenseString,
			byte[] certPubKeyData, out LicenseStatus licStatus, out string validationMsg)
		{
			licStatus = LicenseStatus.INVALID;
			validationMsg = "No licence can be validated here.";
			return null;
		}
	}
}
