/*
 * Declares a one-method contract that takes a delegate and its argument array and returns an
 * object.
 */
namespace Autodesk.RevitServer.Enterprise.CommandServiceClient
{
    using System;

    public interface IRetryAlgorithm
    {
        /// <summary>
        /// Because the argument array is passed by ref, an implementation may replace the caller's
        /// array.
        /// </summary>
        object retryMethod(MulticastDelegate del, ref object[] argList);
    }
}
