/*
 * Immutable row for the coding summary lists. It is built either with a count, which CodingSummary
 * uses to size its bar, or with a second name. In the second case Count stays 0 and no bar clip is
 * set.
 */
using RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.Internal;
using RENVETIX.ElsaTia.UI;
using System.Windows;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding
{
    public class SummaryItem
    {
        public SummaryItem(string name, int count, int number)
        {
            Name = name;
            Count = count;
            Number = number;
        }

        public SummaryItem(string name, string name2, int number)
        {
            Name = name;
            Name2 = name2;
            Number = number;
        }

        public string Name { get; private set; }
        public string Name2 { get; private set; }
        public int Count { get; private set; }
        public int Number { get; private set; }
    }
}
