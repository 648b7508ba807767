using System;
using System.Collections.Generic;
using System.Linq;
using Range = RENVETIX.ElsaTia.Common.Range;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation;

/// <summary>
/// Random numbers for the test data generator: a multiply-with-carry generator (two 32-bit
/// states) with uniform and exponential draws and the picking helpers the generation steps use.
/// Not thread-safe; the generator runs its steps one after another.
/// </summary>
internal static class SimpleRNG
{
    private static uint m_w = 521288629;
    private static uint m_z = 362436069;

    /// <summary>
    /// Seeds both states from the current time, so each generator run draws other data.
    /// </summary>
    public static void SetSeedFromSystemTime()
    {
        long x = DateTime.Now.ToFileTime();
        SetSeed((uint)(x >> 16), (uint)(x % 4294967296));
    }

    /// <summary>
    /// A zero state would stay zero, so zero seeds keep the default.
    /// </summary>
    public static void SetSeed(uint u, uint v)
    {
        if (u != 0) m_w = u;
        if (v != 0) m_z = v;
    }

    private static uint GetUint()
    {
        m_z = 36969 * (m_z & 65535) + (m_z >> 16);
        m_w = 18000 * (m_w & 65535) + (m_w >> 16);
        return (m_z << 16) + m_w;
    }

    /// <summary>
    /// A uniform value in the open interval (0, 1).
    /// </summary>
    public static double GetUniform()
    {
        uint u = GetUint();
        return (u + 1.0) * 2.328306435454494e-10;
    }

    /// <summary>
    /// An exponentially distributed value with the given mean.
    /// </summary>
    public static double GetExponential(double mean)
    {
        return -mean * Math.Log(GetUniform());
    }

    /// <summary>
    /// True with the given probability (0..1).
    /// </summary>
    public static bool TestUniform(double probability)
    {
        return GetUniform() < probability;
    }

    /// <summary>
    /// A uniform integer from <paramref name="min"/> to <paramref name="max"/>, both included.
    /// </summary>
    public static int UniformInt(int min, int max)
    {
        if (max <= min) return min;
        var value = min + (long)(GetUniform() * ((long)max - min + 1));
        return (int)Math.Min(value, max);
    }

    /// <summary>
    /// A range between two uniform integers from <paramref name="min"/> to <paramref name="max"/>
    /// (both included), in either order.
    /// </summary>
    public static Range UniformRange(int min, int max)
    {
        return Range.Absolute(UniformInt(min, max), UniformInt(min, max));
    }

    /// <summary>
    /// One uniformly chosen item of a non-empty list.
    /// </summary>
    public static T UniformPick<T>(this IReadOnlyList<T> items)
    {
        return items[UniformInt(0, items.Count - 1)];
    }

    /// <summary>
    /// Shuffles the list in place (Fisher-Yates).
    /// </summary>
    public static void UniformShuffle<T>(this IList<T> items)
    {
        for (int i = items.Count - 1; i > 0; i--)
        {
            int j = UniformInt(0, i);
            (items[i], items[j]) = (items[j], items[i]);
        }
    }

    /// <summary>
    /// A uniform sample without repetition of <paramref name="count"/> items, or of all items if
    /// there are fewer.
    /// </summary>
    public static IEnumerable<T> UniformSampleRespectSize<T>(this IEnumerable<T> items, int count)
    {
        var list = items.ToList();
        UniformShuffle(list);
        return list.Take(Math.Max(0, Math.Min(count, list.Count))).ToList();
    }
}
