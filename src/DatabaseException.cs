using System;
using System.Data.Common;
using Npgsql;

/// <summary>
/// A command that the database refused; Message carries the database's own text and
/// GetErrorCode its error code (the SQLSTATE for PostgreSQL).
/// </summary>
internal sealed class DatabaseException : Exception
{
    public DatabaseException(string message, Exception innerException)
        : base(message, innerException)
    {
    }

    public string GetErrorCode()
    {
        PostgresException postgres = InnerException as PostgresException;
        if (postgres != null)
        {
            return postgres.SqlState;
        }
        DbException db = InnerException as DbException;
        return db != null ? db.ErrorCode.ToString() : string.Empty;
    }
}
