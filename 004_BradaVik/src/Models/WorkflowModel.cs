namespace BradaVik.Models
{
    public class WorkflowModel
    {
        public enum WorkflowStatus
        {
            NotStarted = 0,
            InProgress = 1,
            Completed = 2,
        }
    }
}
