namespace Garvevia
{
	public enum LicenseEditions
	{
		[System.ComponentModel.Description("Unregistered free version")]
		Lite = 0,
		[System.ComponentModel.Description("Registered")]
		Standard,
		[System.ComponentModel.Description("Professional")]
		Professional
	}

	/// <summary>
	/// The program's licence as the licence library reads it; LicenseLevel is the edition it grants.
	/// </summary>
	public class License : QLicense.LicenseEntity
	{
		public LicenseEditions LicenseLevel { get; set; }
	}
}
