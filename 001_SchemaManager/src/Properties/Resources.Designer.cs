namespace SchemaManager.Properties
{
    /// <summary>
    /// Strongly typed access to Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("SchemaManager.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        /// <summary>The repository database's name.</summary>
        internal static string RepositoryName
        {
            get { return ResourceManager.GetString("RepositoryName"); }
        }

        /// <summary>Creates the repository database.</summary>
        internal static string CreateDatabaseTSQL
        {
            get { return ResourceManager.GetString("CreateDatabaseTSQL"); }
        }
    }
}
