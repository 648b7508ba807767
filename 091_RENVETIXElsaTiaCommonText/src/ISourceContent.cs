#pragma warning disable 1591
using System;
namespace RENVETIX.ElsaTia.Common.Text
{
    /// <summary>
    /// The consumer calls EmitNext until it returns false, then disposes the object.
    /// </summary>
    public interface ISourceContent : IDisposable
    {
        /// <summary>
        /// Emits one row of instructions and returns <c>true</c> if there are more instructions and <c>false</c>
        /// if the generator has completed.
        /// </summary>
        bool EmitNext();

        /// <summary>
        /// The number of generator instructions generated so far.
        /// </summary>
        int InstructionCount { get; }
    }
}
