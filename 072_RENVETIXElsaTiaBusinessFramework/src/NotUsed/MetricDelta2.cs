/*
 * Delegate type that maps two integer arguments to a double.
 */
namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.NotUsed;

public delegate double MetricDelta2(int c, int k);
