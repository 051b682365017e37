/*
 * Wraps a pointer to a native workflow and exposes its text fields as managed strings. Each string
 * property calls the native getter twice. The first call passes a null buffer of size 0 to learn
 * the length. The second call fills a UTF-16 buffer of length plus one from native operator_new.
 * The text is then copied into a managed string and the buffer is freed with operator_delete.
 * Dispose(bool) is empty, so disposing leaves the native workflow untouched.
 */
using System;

namespace RevitSteel
{
    public class Workflow : IDisposable
    {
        //
        // Private members
        unsafe private Autodesk.WorkflowCore.Workflow* mpWorkflow = null;
        /// <summary>
        /// Rejecting null here lets every property and GetNativeWorkflow pass mpWorkflow to native
        /// code without further checks.
        /// </summary>
        unsafe public Workflow(Autodesk.WorkflowCore.Workflow* workflow)
        {
            if (workflow == null)
                throw new ArgumentNullException("The 'workflow' parameter is NULL!");
            else
                mpWorkflow = workflow;
        }
        public enum WorkflowImage
        {
            Current = 0,
            Template = 1,
            Modified = 2
        };

        //
        // Public members

        //
        // The Workflow name
        unsafe public string Name
        {
            get
            {
                // Example: for a five-character name the first call returns 5, count becomes 6,
                // and 12 bytes are allocated. The second call fills up to 6 chars, including the
                // terminator.
                Int32 count = Module1.Workflow_GetName(mpWorkflow, null, 0) + 1;
                char* pCharArray = (char*)Module1.operator_new((UInt64)count * 2);
                Module1.Workflow_GetName(mpWorkflow, pCharArray, count);
                // The string constructor reads up to the first null character, so it relies on the
                // native getter terminating the buffer.
                string str = new string(pCharArray);
                Module1.operator_delete(pCharArray);
                return str;
            }
        }

        //
        // The Workflow id
        unsafe public string Id
        {
            get
            {
                Int32 count = Module1.Workflow_GetId(mpWorkflow, null, 0) + 1;
                char* pCharArray = (char*)Module1.operator_new((UInt64)count * 2);
                Module1.Workflow_GetId(mpWorkflow, pCharArray, count);
                string str = new string(pCharArray);
                Module1.operator_delete(pCharArray);
                return str;
            }
        }

        //
        // The Workflow description
        unsafe public string Description
        {
            get
            {
                char* pCharArray = null;
                UInt64 buffCount = 0;

                Int32 count = Module1.Workflow_GetDescription(mpWorkflow, null, 0);
                count += 1;
                buffCount = (UInt64)count;
                // A negative count cast to UInt64 exceeds Int64.MaxValue, so the request becomes
                // UInt64.MaxValue instead of wrapping when doubled. Otherwise, for example, a
                // count of 11 becomes 22 bytes.
                if (buffCount <= Int64.MaxValue)
                    buffCount *= 2;
                else
                    buffCount = UInt64.MaxValue;
                pCharArray = (char*)Module1.operator_new(buffCount);
                Module1.Workflow_GetDescription(mpWorkflow, pCharArray, count);
                string str = new string(pCharArray);
                Module1.operator_delete(pCharArray);
                return str;
            }
        }

        //
        // Gets the workflow tooltip
        unsafe public string Tooltip
        {
            get
            {
                char* pCharArray = null;
                UInt64 buffCount = 0;

                Int32 count = Module1.Workflow_GetTooltip(mpWorkflow, null, 0);
                count += 1;
                buffCount = (UInt64)count;
                // Same byte-size guard as Description: the character count is doubled for UTF-16
                // unless the cast value is above Int64.MaxValue.
                if (buffCount <= Int64.MaxValue)
                    buffCount *= 2;
                else
                    buffCount = UInt64.MaxValue;
                pCharArray = (char*)Module1.operator_new(buffCount);
                Module1.Workflow_GetTooltip(mpWorkflow, pCharArray, count);
                string str = new string(pCharArray);
                Module1.operator_delete(pCharArray);
                return str;
            }
        }
        /// <summary>
        /// WorkflowManager.ExecuteWorkflow uses this raw pointer to hand the workflow back to the
        /// native manager.
        /// </summary>
        unsafe public Autodesk.WorkflowCore.Workflow* GetNativeWorkflow()
        { return mpWorkflow; }

        //
        // Need to implmenet the IDisposable interface
        protected virtual void Dispose(Boolean disposing)
        {
        }
        /// <summary>
        /// Calls the virtual overload with disposing set to true and suppresses finalization.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
