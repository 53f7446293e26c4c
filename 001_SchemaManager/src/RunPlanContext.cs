namespace SchemaManager
{
    /// <summary>
    /// What one run of a plan carries from target to target: the history record, the source and
    /// the current target with their schemas and snapshot indexes.
    /// </summary>
    public class RunPlanContext
    {
        public int m_executionHistoryIndex;
        public int m_sourceSchemaMapIndex;
        public int m_targetSchemaMapIndex;
        public SSMDatabase m_sourceDB;
        public SSMDatabase m_targetDB;
        public bool m_bSourceNotRegistered;
        public bool m_bTargetNotRegistered;
        public string m_sourceServer = "";
        public string m_sourceDatabase = "";
        public string m_targetServer = "";
        public string m_targetDatabase = "";

        public string FullSourcePath()
        {
            return m_sourceServer + "." + m_sourceDatabase;
        }

        public string FullTargetPath()
        {
            return m_targetServer + "." + m_targetDatabase;
        }
    }
}
