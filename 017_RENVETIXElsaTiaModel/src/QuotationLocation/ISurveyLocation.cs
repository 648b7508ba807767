/*
 * Internal location in survey data, addressed by a column, a row and a first and last index; all
 * four of them are settable.
 */
using System;
using AngleSharp.Dom;

namespace RENVETIX.ElsaTia.Model.QuotationLocation
{
    internal interface ISurveyLocation : ILocation, IEquatable<ILocation>, ILocationComparable<ILocation>, System.ComponentModel.INotifyPropertyChanged,
        ILocationComparable<ISurveyLocation>
    {
        int Column { get; set; }
        int Row { get; set; }
        int FirstIndex { get; set; }
        int LastIndex { get; set; }
    }
}
