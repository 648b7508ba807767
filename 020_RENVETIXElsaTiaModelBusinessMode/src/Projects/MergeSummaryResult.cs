namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects
{
    /// <summary>Holding all information about merged figures.</summary>
    public class MergeSummaryResult
    {
        /// <summary>How many entities in master project?</summary>
        public int Master { get; }
        /// <summary>How many entities in the import?</summary>
        public int Import { get; }
        /// <summary>How many entities after the merge?</summary>
        public int AfterMerge { get; set; }
        /// <summary>How many new entities could be added?</summary>
        public int Added { get; private set; }
        /// <summary>How many entities were merged with import entities?</summary>
        public int Merged { get; private set; }
        /// <summary>How many entities were the same?</summary>
        public int Same { get; private set; }
        /// <summary>How many appear now in the merged project?</summary>
        public int Unified { get { return this.Merged + this.Same; } }

        /// <summary>Constructor.</summary>
        /// <param name="master">Count of entities in the master project.</param>
        /// <param name="import">Count of entities in the import.</param>
        public MergeSummaryResult(int master, int import)
        {
            Master = master;
            Import = import;
            Added = 0;
            Merged = 0;
            Same = 0;
        }

        /// <summary>Log adding an entity.</summary>
        public void EntityAdded()
        {
            Added++;
        }

        /// <summary>Log merging an entity.</summary>
        public void EntityMerged()
        {
            Merged++;
        }

        /// <summary>Log ignoring an entity because of redundancy during the merge.</summary>
        public void EntitySame()
        {
            Same++;
        }
    }
}
