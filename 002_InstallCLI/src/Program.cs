/*
 * Stores repository connection settings for the SQL Schema Manager under HKEY_LOCAL_MACHINE from
 * one to three command-line arguments. Main checks the argument count, writes the server name,
 * then either records login type 0 (Windows authentication) and stops, or records type 1 with the
 * user name and password each passed through EncryptString. EncryptString returns Base64 DES
 * ciphertext.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;
using System.Runtime.InteropServices;

namespace InstallCLI
{
    class Program
    {
        [DllImport("User32")]
        private static extern IntPtr FindWindow(string lpClassName,string lpWindowName);
        [DllImport("User32")]
        private static extern bool CloseWindow(IntPtr hWnd);		

        public const string ENCRYPTKEY = "Schema Manager";

        public static string EncryptString(string text, string key)
        {
            byte[] initVecBytes;
            byte[] initVecBytes_btr = { 112, 114, 111, 118, 105, 100, 101, 114 };
            // Despite its name, this array is the DES key passed to CreateEncryptor, and the fixed
            // array above is the IV. Substring throws if the key is shorter than 8 characters;
            // ENCRYPTKEY yields the 8 bytes of "Schema M".
            initVecBytes = Encoding.UTF8.GetBytes(key.Substring(0, 8));
            DESCryptoServiceProvider desprovider = new DESCryptoServiceProvider();
            byte[] inputByteArray = Encoding.UTF8.GetBytes(text);
            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, desprovider.CreateEncryptor(initVecBytes, initVecBytes_btr), CryptoStreamMode.Write);
            cs.Write(inputByteArray, 0, inputByteArray.Length);
            // Adds the final padded block; without it the last partial block would never reach ms.
            // An empty input still produces one 8-byte block, which is 12 Base64 characters.
            cs.FlushFinalBlock();
            return Convert.ToBase64String(ms.ToArray());

        }

        private static void ShowHelp()
        {
            Console.WriteLine("How to use the SQL Schema Manager Install Command Line Interface (CLI)");
            Console.WriteLine("");
            Console.WriteLine("The first parameter is the name of the Repository");
            Console.WriteLine("The second parameters is the user name needed to connect to the Repository.");
            Console.WriteLine("The third is the password to connect to the Repository.");
            Console.WriteLine("");
            Console.WriteLine("For example:  ");
            Console.WriteLine("\tInstallCLI SSMSQLServer JoeUser JoePassword");
            Console.WriteLine("");
            Console.WriteLine("If a blank password is need, don't supply one, as in");
            Console.WriteLine("\tInstallCLI SSMSQLServer JoeUser");
            Console.WriteLine("");
            Console.WriteLine("");
            Console.WriteLine("If you want to use Windows authentication, you only need to specify the Repository name");
            Console.WriteLine("");
            Console.WriteLine("For example:  ");
            Console.WriteLine("\tInstallCLI SSMSQLServer");
        }

        static void Main(string[] args)
        {
            Console.Title = "InstallCLI";
 
            // Zero arguments or more than three only print usage and change nothing.
            if (args.Length < 1 || args.Length > 3)
            {
                ShowHelp();
                return;
            }

            string ServerName = args[0];

            // Runs before the branch so both login types record the server. SetValue creates the
            // key if it does not exist.
            Registry.SetValue( @"HKEY_LOCAL_MACHINE\Software\Melretro\SQLChangeManager", "RepositoryServer", ServerName);
            if (args.Length == 1)
            {
                // using Windows authentication
                Registry.SetValue(@"HKEY_LOCAL_MACHINE\Software\Melretro\SQLChangeManager", "RepositoryLoginType", 0);
                // Returning here leaves any previously stored user name and password values in
                // place.
                return;
            }
            
            string UserName = args[1];
            // With two arguments the password stays empty but is still encrypted and stored.
            string Password = "";
            if (args.Length == 3)
            {
                Password = args[2];
            }

            // An int argument is stored as a DWORD value.
            Registry.SetValue(@"HKEY_LOCAL_MACHINE\Software\Melretro\SQLChangeManager", "RepositoryLoginType", 1);
            Registry.SetValue(@"HKEY_LOCAL_MACHINE\Software\Melretro\SQLChangeManager", "RepositoryUserName", EncryptString(UserName, ENCRYPTKEY));
            Registry.SetValue(@"HKEY_LOCAL_MACHINE\Software\Melretro\SQLChangeManager", "RepositoryPassword", EncryptString(Password, ENCRYPTKEY));
      }
    }
}
