using System;
using System.Collections.Generic;
using System.Data;

namespace cydenix.DTC
{
    public static class DataTableConverter
    {
        /// <summary>
        /// One T per row; each column goes into the property of the same name, converted to its
        /// type. Columns without such a property and null values are skipped.
        /// </summary>
        public static List<T> List<T>(this DataTable table) where T : new()
        {
            var list = new List<T>();
            foreach (DataRow row in table.Rows)
            {
                var item = new T();
                foreach (DataColumn column in table.Columns)
                {
                    var property = typeof(T).GetProperty(column.ColumnName);
                    if (property != null && row[column] != DBNull.Value)
                        property.SetValue(item, Convert.ChangeType(row[column], property.PropertyType));
                }

                list.Add(item);
            }

            return list;
        }
    }
}
