// Stands in for the missing DaNetCaltabex library: a row of an old database read by field name or position; a missing value reads
// as null, NaN, int.MinValue or DateTime.MinValue.
using System;

namespace DaNetCaltabex
{
    public interface ICaltabex2000Record
    {
        string AsString(string field);
        string AsString(int field);
        float AsFloat(string field);
        float AsFloat(int field);
        double AsDouble(string field);
        double AsDouble(int field);
        int AsInteger(string field);
        int AsInteger(int field);
        DateTime AsDateTime(string field);
        DateTime AsDateTime(int field);
    }
}
