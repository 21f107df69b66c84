using System;
using Pritatro.Common.CustomException;

namespace Pritatro.Common.CommonEntity
{
    /// <summary>
    /// The resource flags a work item carries while it waits for, or holds, an execution slot.
    /// </summary>
    public interface IResourceObject
    {
        bool WorkingResource { get; set; }
        bool ExecutingResource { get; set; }
    }

    /// <summary>
    /// A work item of either host (device programmer or job processor).
    /// </summary>
    public interface IWorkObject : IResourceObject
    {
        WorkGUID WorkID { get; }
        WorkStatus WorkStatus { get; set; }
        WorkListItemStatus WorkListItemStatus { get; set; }
        WorkItemJobStatus JobStatus { get; set; }
        string JobUuid { get; }
        CommonErrorCode ErrorCode { get; set; }
        ServerErrorStatus ServerError { get; set; }
        bool IsSucceed { get; set; }
        IAsyncResult PackagesDownloadAsyncResult { get; set; }
    }

    /// <summary>
    /// Identity of a work item. Two instances with the same Guid are equal.
    /// </summary>
    [Serializable]
    public class WorkGUID : IEquatable<WorkGUID>
    {
        public WorkGUID() : this(Guid.NewGuid())
        {
        }

        public WorkGUID(Guid id)
        {
            WorkID = id.ToString();
        }

        public WorkGUID(string id) : this(Guid.Parse(id))
        {
        }

        public string WorkID { get; set; }

        public bool Equals(WorkGUID other)
        {
            return !ReferenceEquals(other, null) && string.Equals(WorkID, other.WorkID, StringComparison.OrdinalIgnoreCase);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as WorkGUID);
        }

        public override int GetHashCode()
        {
            return WorkID == null ? 0 : WorkID.ToLowerInvariant().GetHashCode();
        }

        public static bool operator ==(WorkGUID left, WorkGUID right)
        {
            return ReferenceEquals(left, null) ? ReferenceEquals(right, null) : left.Equals(right);
        }

        public static bool operator !=(WorkGUID left, WorkGUID right)
        {
            return !(left == right);
        }

        public override string ToString()
        {
            return WorkID;
        }
    }

    /// <summary>
    /// What the server answered when a work item's result could not be reported.
    /// </summary>
    [Serializable]
    public class ServerErrorStatus
    {
        public ServerErrorType ServerErrorType { get; set; }
        public CommonErrorCode ServerErrorCode { get; set; }
    }
}
