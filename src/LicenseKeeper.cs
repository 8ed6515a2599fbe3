using System;
using System.Collections.Generic;
using System.IO;
using System.Management;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Reflection;
using System.ComponentModel;
using System.Security.Cryptography;
using QLicense;

namespace Garvevia {
	internal class LicenseKeeper {
		/// <summary>
		/// The license file is looked for next to the executable, with the same name and a .lic
		/// extension.
		/// </summary>
		internal readonly static string LicenseFileName = Path.ChangeExtension(Application.ExecutablePath, ".lic");
		private readonly static string LicenseRegKey = "SOFTWARE\\GarveviaAS\\" + Application.ProductName;
		private readonly static string LicenseRegValue = "User";

		private License CurrentLic;

		internal License MyLicense {
			get {
				// Callers never see null: when no valid license is loaded, each read builds a new
				// default License.
				return CurrentLic ?? new License();
			}
		}

		internal string Edition {
			get {
				// The Standard edition gives an empty string; every other edition gives its enum
				// description.
				if (MyLicense.LicenseLevel == LicenseEditions.Standard)
					return "";
				return EnumItem<LicenseEditions>.GetEnumDescription(MyLicense.LicenseLevel);
			}
		}

		[Browsable(false)]
		internal byte[] CertPubicKeyData {
			get {
				using (var ms = new MemoryStream()) {
					// Without the certificate resource there is no key, and LoadLicense leaves no license.
					var cer = Assembly.GetExecutingAssembly().GetManifestResourceStream(string.Concat("Garvevia.", "LicenseVerify.cer"));
					if (cer == null)
						return null;
					cer.CopyTo(ms);
					return ms.ToArray();
				}
			}
		}

		/// <summary>
		/// Prefers the file in userFolder and falls back to the executable's folder, returning null
		/// when neither exists; with no userFolder both checks test the same path.
		/// </summary>
		private string LicenseFile(string userFolder) {
			string lic;
			if (!string.IsNullOrEmpty(userFolder))
				lic = Path.Combine(userFolder, Path.GetFileName(LicenseFileName));
			else
				lic = LicenseFileName;
			if (File.Exists(lic))
				return lic;
			if (File.Exists(LicenseFileName))
				return LicenseFileName;
			return null;
		}

		/// <summary>
		/// The stored value is the machine UID without dashes followed by the license text. For
		/// example, UID "AB-CD" and stored "AbCdXYZ" give "XYZ". Blank input gives "", while a
		/// prefix mismatch or nothing after the prefix gives null.
		/// </summary>
		static string ExtractLicense(string licRegString) {
			string s;
			if (!string.IsNullOrWhiteSpace(licRegString)) {
				s = QLicense.HardwareInfo.GenerateUID(Application.ProductName).Replace("-", "");
				if (licRegString.Length > s.Length) {
					if (s == licRegString.Substring(0, s.Length).ToUpperInvariant()) {
						return licRegString.Remove(0, s.Length);
					}
				}
				return null;
			}
			return "";
		}
		static string ReadFromRegistry() {
			var root = Registry.CurrentUser;
			RegistryKey key = null;
			// A missing key, or a read that throws, leaves ls as "", which ExtractLicense turns
			// into "".
			string ls = "";
			try {
				key = root.OpenSubKey(LicenseRegKey);
				if (key != null) {
					ls = (string)key.GetValue(LicenseRegValue);
					key.Close();
				}
			} catch {
			}
			return ExtractLicense(ls);
		}

		/// <summary>
		/// Even positions keep their case and odd positions are lower-cased, so "ABCD" becomes
		/// "AbCd".
		/// </summary>
		private static string ToLowerUpper(string s) {
			bool IsUpper = true;
			string str = "";
			for (int i = 0; i < s.Length; i++) {
				char c = s[i];
				if (IsUpper)
					str += c;
				else
					str += char.ToLowerInvariant(c);
				IsUpper = !IsUpper;
			}
			return str;
		}

		internal static bool SaveToRegistry(string licString) {
			var root = Registry.CurrentUser;
			RegistryKey key = null;
			try {
				key = root.CreateSubKey(LicenseRegKey);
				string machineKey = ToLowerUpper(QLicense.HardwareInfo.GenerateUID(Application.ProductName).Replace("-", ""));
				key.SetValue(LicenseRegValue, string.Format("{0}{1}", machineKey, licString));
				key.Close();
				return true;
			} catch {
			}
			return false;
		}

		internal void LoadLicense(string userFolder = null) {
			string lf = null, ls;
			QLicense.LicenseStatus liSt = QLicense.LicenseStatus.UNDEFINED;
			byte[] puKey = this.CertPubicKeyData;
			string err = "";

			if (puKey == null) {
				CurrentLic = null;
				return;
			}
			// The registry wins. The file is read only when the registry yields null or blank, and
			// it is deleted only after the registry save succeeds.
			ls = ReadFromRegistry();
			if (string.IsNullOrWhiteSpace(ls)) {
				lf = LicenseFile(userFolder);
				if (!string.IsNullOrEmpty(lf)) {
					ls = File.ReadAllText(lf);
					if (SaveToRegistry(ls)) {
						try {
							File.Delete(lf);
						} catch {
						}
					}
				}
			}

			// ls can still be null or empty here. Any status other than VALID clears the license,
			// and err is discarded.
			CurrentLic = (License)QLicense.LicenseHandler.ParseLicenseFromBASE64String(typeof(License), ls, puKey, out liSt, out err);
			if (liSt != QLicense.LicenseStatus.VALID) {
				CurrentLic = null;
			}
		}

		internal LicenseEditions CheckLicense() {
			return LicenseEditions.Standard;
		}
	}
}
