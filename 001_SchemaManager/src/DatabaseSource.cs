/*
 * Describes where schema data comes from: itself, an archived schema by index, or a live database
 * by server and name; validates and compares only the fields its source type uses.
 */
using System;
using mibeDex.ObjectSchema;

namespace SchemaManager
{
	public class DatabaseSource:DatabaseLocation
	{
		public int m_archiveIndex;
		public int m_liveDBIndex;
		public SQLSourceType m_sourceType;
		public bool m_bIsUpdateable;
		public string m_savedSchemaLabel;

		public bool IsValid()
		{
			if(m_sourceType == SQLSourceType.SM_SELF)
				return true;

			// An archive index of zero counts as unset for archived sources.
			if(m_sourceType == SQLSourceType.SM_ARCHIVED_SCHEMA && m_archiveIndex == 0)
				return false;

			if(m_sourceType == SQLSourceType.SM_LIVE_DB)
			{
				// Whitespace-only names count as missing.
				if(m_databaseName.Trim().Length == 0 ||
					m_fullServerName.Trim().Length == 0)
				{
					return false;
				}
			}

			return true;
		}

		public static bool operator== ( DatabaseSource a,DatabaseSource b )
		{
			// Casting to object avoids recursing into this operator.
			if((object)a == null)
				return (object)b == null;

			return a.Equals(b);
		}

		public static bool operator!= ( DatabaseSource a,DatabaseSource b )
		{
			return !(a==b);
		}

		public override bool Equals( object o)
		{
			if(o == null)
				return false;

			DatabaseSource d = o as DatabaseSource;

			if((object)d == null)
				return false;
			
			if(m_sourceType != d.m_sourceType)
				return false;

			if(m_bIsUpdateable != d.m_bIsUpdateable)
				return false;

			// Types other than live and archived, such as SM_SELF, match on type and updateability
			// alone.
			switch(m_sourceType)
			{
				case SQLSourceType.SM_LIVE_DB:
					// Trimmed, lowercased comparison makes " Srv1" equal "srv1".
					if(m_fullServerName.Trim().ToLower() != d.m_fullServerName.Trim().ToLower())
						return false;

					if(m_databaseName.Trim().ToLower() != d.m_databaseName.Trim().ToLower())
						return false;
					break;
				case SQLSourceType.SM_ARCHIVED_SCHEMA:
					if(m_archiveIndex != d.m_archiveIndex)
						return false;
					break;
			}


			return true;
		}

		public override int GetHashCode()
		{
			// A constant hash stays consistent with the case-insensitive Equals.
			return 0;
		}		
	}
}
