using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace InsuranceCommon
{
    public static class Utilities
    {
        private static readonly object SaveLock = new object();

        public static string ToJSON(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }

        public static string ToXML(object obj)
        {
            XmlSerializer serializer = new XmlSerializer(obj.GetType());
            using (StringWriter writer = new StringWriter())
            {
                serializer.Serialize(writer, obj);
                return writer.ToString();
            }
        }

        /// <summary>
        /// Appends the payload to {RequestResponseLogPath}/{supplier}/{methodName}_{enquiryNo}.txt.
        /// The folder setting may start with "~/" (relative to the application base directory);
        /// unset, it is RequestResponse under that directory. Failures are traced, never thrown.
        /// </summary>
        public static void SaveStringRequestResponse(string supplier, string methodName, string payload, string enquiryNo)
        {
            try
            {
                string root = ConfigurationManager.AppSettings["RequestResponseLogPath"];
                if (string.IsNullOrEmpty(root))
                    root = "RequestResponse";
                root = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, root.TrimStart('~', '/', '\\'));
                string folder = Path.Combine(root, SafeName(supplier));
                lock (SaveLock)
                {
                    Directory.CreateDirectory(folder);
                    File.AppendAllText(Path.Combine(folder, SafeName(methodName) + "_" + SafeName(enquiryNo) + ".txt"), payload + Environment.NewLine);
                }
            }
            catch (Exception ex)
            {
                Trace.TraceError("SaveStringRequestResponse {0}/{1}/{2}: {3}", supplier, methodName, enquiryNo, ex.Message);
            }
        }

        private static string SafeName(string name)
        {
            return string.Concat((name ?? "").Select(c => Path.GetInvalidFileNameChars().Contains(c) ? '_' : c));
        }

        /// <summary>
        /// One T per row; each property is set from the column of the same name (case ignored when
        /// there is no exact match). Other columns and properties are left alone; DBNull keeps the
        /// default.
        /// </summary>
        public static List<T> ConvertDataTable<T>(DataTable dt) where T : new()
        {
            List<T> list = new List<T>();
            PropertyInfo[] props = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance);
            foreach (DataRow row in dt.Rows)
            {
                T item = new T();
                foreach (DataColumn column in dt.Columns)
                {
                    PropertyInfo prop = props.FirstOrDefault(p => p.Name == column.ColumnName)
                        ?? props.FirstOrDefault(p => string.Equals(p.Name, column.ColumnName, StringComparison.OrdinalIgnoreCase));
                    object value = row[column];
                    if (prop == null || !prop.CanWrite || value == DBNull.Value)
                        continue;
                    Type type = Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType;
                    prop.SetValue(item, type.IsInstanceOfType(value) ? value : Convert.ChangeType(value, type, CultureInfo.InvariantCulture), null);
                }
                list.Add(item);
            }
            return list;
        }

        /// <summary>
        /// One column per public property of T (nullable types unwrapped), one row per item (none
        /// for a null list), nulls as DBNull. The table is named after T, so WriteXml can write it.
        /// </summary>
        public static DataTable ToDataTable<T>(this IEnumerable<T> items)
        {
            DataTable dataTable = new DataTable(typeof(T).Name);
            PropertyInfo[] props = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance);
            foreach (PropertyInfo prop in props)
                dataTable.Columns.Add(prop.Name, Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType);
            foreach (T item in items ?? Enumerable.Empty<T>())
            {
                object[] values = new object[props.Length];
                for (int i = 0; i < props.Length; i++)
                    values[i] = props[i].GetValue(item, null) ?? DBNull.Value;
                dataTable.Rows.Add(values);
            }
            return dataTable;
        }
    }
}
