/*
 * Internal read-only contract of double values: three looked up by an integer argument and three
 * exposed as properties, plus an integer V.
 */
namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.NotUsed;

internal interface IAggregatedLMatrix
{
    int V { get; }

    double Lc(int c);
    double Lk(int k);
    double Lcc(int c);
    double L { get; }
    double SumLcc { get; }
    double SumLc2 { get; }
}
