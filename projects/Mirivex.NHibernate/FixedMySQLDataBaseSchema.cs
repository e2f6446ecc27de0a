/*
 * Replaces the MySQL 5 dialect's schema reader so that column metadata is built by
 * FixedMySQLColumnMetadata. Each layer overrides one factory method: the dialect returns the
 * schema, the schema returns table metadata, and the table metadata returns column metadata. The
 * column metadata reads name, size, precision, nullability and type from one information-schema
 * row.
 */
using System.Data;
using System.Data.Common;
using NHibernate.Dialect;
using NHibernate.Dialect.Schema;

namespace Mirivex.NHibernate
{
    public class FixedMySQLDialect : MySQL5Dialect
    {
        public override IDataBaseSchema GetDataBaseSchema(DbConnection connection)
        {
            return new FixedMySQLDataBaseSchema(connection);
        }
    }

    public class FixedMySQLDataBaseSchema : MySQLDataBaseSchema
    {
        public FixedMySQLDataBaseSchema(DbConnection connection)
            : base(connection)
        {
        }

        public override ITableMetadata GetTableMetadata(DataRow rs, bool extras)
        {
            return new FixedMySQLTableMetadata(rs, this, extras);
        }
    }

    public class FixedMySQLTableMetadata : MySQLTableMetadata
    {
        public FixedMySQLTableMetadata(DataRow rs, IDataBaseSchema meta, bool extras)
            : base(rs, meta, extras)
        {
        }

        protected override IColumnMetadata GetColumnMetadata(DataRow rs)
        {
            return new FixedMySQLColumnMetadata(rs);
        }
    }

    public class FixedMySQLColumnMetadata : AbstractColumnMetaData
    {
        public FixedMySQLColumnMetadata(DataRow rs)
            : base(rs)
        {
            Name = System.Convert.ToString(rs["COLUMN_NAME"]);
            System.Object obj = rs["CHARACTER_MAXIMUM_LENGTH"];
            // A DBNull length leaves ColumnSize as the base class set it; NUMERIC_PRECISION below
            // is treated the same way.
            if (obj != System.DBNull.Value)
            {
                // Lengths above int.MaxValue are clamped: a reported length of 4294967295 becomes
                // 2147483647 instead of overflowing Convert.ToInt32.
                if (System.Convert.ToInt64(obj) > 2147483647)
                {
                    ColumnSize = 2147483647;
                }
                else
                {
                    ColumnSize = System.Convert.ToInt32(obj);
                }
            }
            obj = rs["NUMERIC_PRECISION"];
            if (obj != System.DBNull.Value)
            {
                NumericalPrecision = System.Convert.ToInt32(obj);
            }
            // Nullable keeps the raw IS_NULLABLE text, not a boolean.
            Nullable = System.Convert.ToString(rs["IS_NULLABLE"]);
            TypeName = System.Convert.ToString(rs["DATA_TYPE"]);
        }
    }
}
