/*
 * Declares workflow task kinds and error codes grouped by hundreds.
 */
using Cyritro.Service.Workflow.Data;

namespace Cyritro.Workflow
{
    public enum WfTaskType
    {
        None,
        Manual,
        Route,
        Stop,
        Task,
        SignatureTask
    }

    /// <summary>
    /// Success is 1 here, while value 1 of ErrorCodeSmdp is RouteNotFound, so the two enums do not
    /// share numbers.
    /// </summary>
    public enum ErrorCode
    {
        None,
        Success,

        /// <summary>
        /// After Success, codes sit in blocks of hundreds from 100 to 800, and only the 100 block
        /// has a second code, 101.
        /// </summary>
        WorkflowInstance = 100,
        WorkflowInstanceInvalid = 101,

        RouteInstanceAttributeSmdps = 200,

        StopInstanceSmdps = 300,

        StopInstanceAttributeSmdps = 400,

        TaskInstanceSmdps = 500,
        TaskInstanceAttributeSmdps = 600,

        RouteHeader = 700,

        UnknownRoute = 800
    }
}
