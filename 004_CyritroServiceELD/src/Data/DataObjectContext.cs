/*
 * Adds to ObjectContext the mapping between unset values and SQL NULL in both directions, so an
 * unset date written out reads back as DateTime.MinValue. The named overloads wrap the unnamed
 * ones for statements that use named parameters.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;

namespace Cyritro.Service.ELD.Data
{
    /// <summary>
    /// Base of the ELD tables: column declaration with optional settings and the parameter helpers
    /// that store empty strings and DateTime.MinValue as NULL.
    /// </summary>
    public abstract class DataObjectContext<T> : ObjectContext<T>
    {
        protected void AddColumn(string colName, ColType colDataType, bool isPrimaryKey = false, bool autoIncrement = false, bool notNull = false, string defaultValue = "")
        {
            // A null default is passed on as empty text, so the base call never gets null.
            base.AddColumn(colName, colDataType, isPrimaryKey, autoIncrement, notNull, defaultValue ?? "");
        }

        protected DbParameter getStringParameter(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return CreateParameter(DbType.String, (object)DBNull.Value);
            }
            return CreateParameter(DbType.String, value);
        }

        protected DbParameter getStringParameter(string parameterName, string value)
        {
            var parameter = getStringParameter(value);
            parameter.ParameterName = parameterName;
            return parameter;
        }

        protected DbParameter getDateTimeParameter(DateTime value)
        {
            if (value == DateTime.MinValue)
            {
                return CreateParameter(DbType.DateTime, (object)DBNull.Value);
            }
            return CreateParameter(DbType.DateTime, value);
        }

        protected DbParameter getDateTimeParameter(string parameterName, DateTime value)
        {
            var parameter = getDateTimeParameter(value);
            parameter.ParameterName = parameterName;
            return parameter;
        }

        protected DateTime SafeConvertDateTime(object value)
        {
            // A column holding an empty string counts as unset too and reads as MinValue.
            if (value == null || value == DBNull.Value || string.IsNullOrEmpty(Convert.ToString(value)))
            {
                return DateTime.MinValue;
            }
            // Non-empty values go through Convert.ToDateTime, which throws on text it can't read,
            // and then through SQLiteTable.SetDateTimeKindToUTC.
            return SQLiteTable.SetDateTimeKindToUTC(Convert.ToDateTime(value));
        }
    }
}
