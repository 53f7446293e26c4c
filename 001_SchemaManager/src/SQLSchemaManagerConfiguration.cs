/*
 * Holds registry paths and a key string as constants; the class has only these and an empty
 * constructor, so callers read the values through the type name.
 */
#region Using Statements

using Microsoft.Win32;
using System.Data.SqlClient;

#endregion


namespace SchemaManager
{
	public class	SQLSchemaManagerConfiguration
	{
		public const string SERVICEREGKEY = "HKEY_LOCAL_MACHINE\\Software\\Melretro\\SQLChangeManager";
        public const string LICENSEREGKEY = "HKEY_LOCAL_MACHINE\\Software\\Melretro\\SQLChangeManager";
        public const string TRIALLICENSEREGKEY = "HKEY_LOCAL_MACHINE\\Software\\Microsoft\\IDEBT327";
		/// <summary>
		/// Hive-less form of USERREGKEY, the form RegistryKey.OpenSubKey expects.
		/// </summary>
		public const string USERREGKEYNOROOT = "Software\\Melretro\\SQLChangeManager";
		public const string USERREGKEY = "HKEY_CURRENT_USER\\Software\\Melretro\\SQLChangeManager";
		public const string ENCRYPTKEY = "<ENCRYPTION_KEY>";
		
		public SQLSchemaManagerConfiguration()
		{
		}
	}

}
