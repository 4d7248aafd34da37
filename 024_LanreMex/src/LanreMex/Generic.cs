/*
 * Reads a grid row's cell by its column name (LanreMex's grid helpers hold it; only the program
 * uses it).
 */
using System;
using System.Data;

namespace LanreMex
{
    public static class Generic
    {
        public static object GetCellFridView(DataRow row, Enum column)
        {
            return row[column.ToString()];
        }
    }
}
