/*
 * Contract for nested progress reporting. It exposes a message, a percentage, a remaining-time
 * estimate and a nesting level, advances with Step, creates child progress from a list of values
 * or a step count, and runs registered actions on Complete.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace RENVETIX.ElsaTia.Common.Interfaces;

public interface IMultiLevelProgress
{
    string Message { get; }
    double ProgressPercentage { get; }
    uint EstimatedRemainingTimeInSeconds { get; }
    int Level { get; }
    void Step( string message , [CallerFilePath]string sourceFilePath="" , [CallerLineNumber] int callerLineNumber=0);
    IMultiLevelProgress CreateSubProgressWithValues(IList<double> values);
    IMultiLevelProgress CreateSubProgressWithSteps( int steps );
    void AddExecuteOnCompletionAction(Action action);
    void Complete();
}
