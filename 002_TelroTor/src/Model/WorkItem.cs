namespace TelroTor.Model
{
    /// <summary>
    /// A TFS work item as the work item form binds it and CreateWorkItem/UpdateWorkItem receive it.
    /// </summary>
    public class WorkItem
    {
        public string Id { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string AreaPath { get; set; }
        public string IterationPath { get; set; }
        public string State { get; set; }
        public string Reason { get; set; }
        public string AssignedTo { get; set; }
        public string Type { get; set; }
        public string Project { get; set; }
    }
}
