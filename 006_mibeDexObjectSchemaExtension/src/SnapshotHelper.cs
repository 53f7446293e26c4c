/*
 * Reads the header of a snapshot file and keeps a SHA-1 digest of the bytes that follow it, so
 * that two snapshots can be compared by content. ReadAttributes opens the file if needed, reads
 * the header fields in a fixed order, hashes the rest, and always closes the file. The properties
 * then expose those cached values, and they stay at their empty defaults until ReadAttributes has
 * run. The Equals overloads compare only the digests, and the overloads that take a file name
 * build and read a new helper for each name first.
 */
using System.IO;
using System;
using System.Security;
using System.Security.Cryptography;



using mibeDex.mibeDexShared;
using mibeDex.SchemaCompare;
using mibeDex.ObjectSchema;

namespace mibeDex.ObjectSchema.Extension
{   
    public class SnapshotHelper
    {
        string sFileName;

        FileStream oFileStream;
        /// <summary>
        /// Set together with oFileStream by OpenSnapshotFile and cleared by ReadAttributes, so a
        /// null reader means the file is not open.
        /// </summary>
        mibeDexBinaryReader oReader;

        string sSDK_ClassID;
        string sVersion;
        byte iOptions;
        string sSnapshotDate; //DateTime
        string sDB_GUID;
        /// <summary>
        /// Starts as 20 bytes, the size of a SHA-1 digest, and is replaced by ReadAttributes.
        /// </summary>
        byte[] hash_value;

        public SnapshotHelper(string snapshotFile)
        {                        
            // The empty check comes before the null check, but null is not equal to string.Empty,
            // so a null argument still reaches the ArgumentNullException below.
            if(snapshotFile == string.Empty)
            {
                throw new System.ArgumentException("Parameter: snapshotFile cannot be empty.", "snapshotFile");
            }
            if(snapshotFile == null)
            {
                throw new ArgumentNullException("snapshotFile");
            }

            sFileName = snapshotFile;

            oFileStream = null;
            oReader = null;

            sSDK_ClassID = string.Empty;
            sVersion = string.Empty;
            iOptions = 0;
            sSnapshotDate = string.Empty;
            sDB_GUID = string.Empty;

            hash_value = new byte[20];
        }

        public string FileName
        {
            get
            {
                return sFileName;
            }
            set
            {
                sFileName = value;
            }
        }

        private mibeDexBinaryReader OpenSnapshotFile()
        {
            // FileName can be set to null or empty after construction, so this returns null
            // instead of throwing, and ReadAttributes then returns without reading anything.
            if(sFileName == null)
                return null;
            if(sFileName == "")
                return null;

            if(!System.IO.File.Exists(sFileName))
            {
                throw new System.IO.FileNotFoundException("The specified snapshot file does not exist");
            }

            oFileStream = new System.IO.FileStream(sFileName, FileMode.Open, FileAccess.Read);        
            oReader = new mibeDexBinaryReader(oFileStream);

            return oReader;
        }

        private Boolean CompareHashValues(byte[] hash1, byte[] hash2)
        {
            if(hash1 == null && hash2 == null)
                return true;
            // Null only matches null, and equal content needs equal length, so arrays of 20 and 19
            // bytes differ before any byte is looked at.
            if(hash1 != null && hash2 == null)
                return false;
            if(hash1 == null && hash2 != null)
                return false;
        
            int iLength1 = hash1.Length;
            int iLength2 = hash2.Length;

            if(iLength1 != iLength2)
            {
                return false;
            }

            for(int i = 0; i < iLength1; i++)
            {
                if( hash1[i] != hash2[i] )
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// The header fields must be read in this order: class ID, date, version, option byte,
        /// database GUID.
        /// </summary>
        public void ReadAttributes()
        {                       
            System.Security.Cryptography.SHA1 sha1 = new System.Security.Cryptography.SHA1Managed();

            if(oReader == null)
            {
                // Opening the file assigns the oReader field, which is why the return value is not
                // used here.
                OpenSnapshotFile();
            }

            if(oReader == null)
            {
                return;
            }

            try
            {            
                sSDK_ClassID  = oReader.ReadString();
                sSnapshotDate = oReader.ReadString();
                // The version is trimmed so that padding stored in the file does not reach the
                // Version property.
                sVersion      = oReader.ReadString().Trim();
                iOptions      = oReader.ReadByte();
                sDB_GUID      = oReader.ReadString();

                // The count asked for is the length of the whole file, which is at least as many
                // bytes as remain after the header, so the digest covers the body only. Two files
                // whose bodies match but whose dates or GUIDs differ therefore get the same hash.
                hash_value = sha1.ComputeHash( oReader.ReadBytes( (int)oReader.BaseStream.Length )  );
            }
            catch(Exception _e)
            {
                throw _e;
            }
            finally
            {
                // The reader and stream are closed and set to null on success and on error, so a
                // second call opens the file again from the start.
                if( oReader != null )
                {
                    oReader.Close();
                }
                if( oFileStream != null )
                {
                    oFileStream.Close();
                }

                oReader = null;
                oFileStream = null;
            }
        }

        public bool IsValid
        {
            get
            {
                // The third argument makes the comparison ignore case, so a stored class ID that
                // differs from the framework ID only in letter case still counts as valid.
                return string.Compare(sSDK_ClassID, mibeDexGlobalConstants.mibeDexFrameworkClassID, true) == 0; 
            }
        }

        public string Version
        {
            get
            {
                return sVersion;
            }
        }

        public byte[] Hash
        {
            get
            {
                return hash_value;
            }
        }

        public DateTime DateCreated
        {
            get
            {
                // Before ReadAttributes the date is empty, so the property gives
                // DateTime.MinValue; any other text goes to DateTime.Parse, which throws when the
                // text is not a date.
                if(sSnapshotDate == string.Empty)
                {
                    return DateTime.MinValue;
                }
                
                return DateTime.Parse(sSnapshotDate);
            }
        }

        public override bool Equals(object obj)
        {
            // Any object that is not a SnapshotHelper becomes null and goes to the overload below,
            // which returns false.
            return this.Equals(obj as SnapshotHelper);
        }

        public bool Equals(SnapshotHelper snapshot)
        {
            if(snapshot == null)
            {
                return false;
            }

            return this.CompareHashValues(hash_value, snapshot.Hash); 
        }

        /// <summary>
        /// The constructor throws for a null or empty name, and a missing file gives
        /// FileNotFoundException from ReadAttributes.
        /// </summary>
        public bool Equals(string snapshotFileName)
        {
            SnapshotHelper snapshot;

            snapshot = new SnapshotHelper(snapshotFileName);

            snapshot.ReadAttributes();

            return this.Equals(snapshot);        
        }

        public static bool Equals(SnapshotHelper snapshot1, SnapshotHelper snapshot2)
        {            
            if(snapshot1 == null && snapshot2 == null)
            {
                return true;
            }
            if(snapshot1 != null && snapshot2 == null)
            {
                return false;
            }
            if(snapshot1 == null && snapshot2 != null)
            {
                return false;
            }

            return snapshot1.Equals(snapshot2);
        }

        public static bool Equals(string snapshotFile1, string snapshotFile2)
        {
            SnapshotHelper snapshot1;
            SnapshotHelper snapshot2;

            snapshot1 = new SnapshotHelper(snapshotFile1);
            snapshot2 = new SnapshotHelper(snapshotFile2);

            if(snapshot1 == null && snapshot2 == null)
            {
                return true;
            }
            if(snapshot1 != null && snapshot2 == null)
            {
                return false;
            }
            if(snapshot1 == null && snapshot2 != null)
            {
                return false;
            }

            snapshot1.ReadAttributes();
            snapshot2.ReadAttributes();

            // Both files are read before their digests are compared.
            return snapshot1.Equals(snapshot2);            
        }
    }
}
