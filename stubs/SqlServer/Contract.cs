// The seam between the two halves of the SQL Server stand-in: the TDS listener (Tds*.cs), which
// speaks the wire protocol to the program's SqlClient, and the engine (Engine*.cs), which runs
// the T-SQL on SQLite. Values crossing it are plain CLR values: null, bool, byte, short, int,
// long, decimal (its scale kept: 100.00m), double, float, string, DateTime, byte[], Guid.
using System;
using System.Collections.Generic;

namespace SqlServerStandIn;

public enum SqlKind
{
    Bit, TinyInt, SmallInt, Int, BigInt, Decimal, Money, Float, Real,
    Char, VarChar, NChar, NVarChar, Text, NText, Date, DateTime, DateTime2, Time,
    Binary, VarBinary, Image, UniqueIdentifier
}

/// <summary>A declared SQL type. Length counts characters or bytes, -1 for (max).</summary>
public sealed record SqlType(SqlKind Kind, int Length = 0, byte Precision = 0, byte Scale = 0);

public sealed record Column(string Name, SqlType Type);

public sealed class ResultSet
{
    public List<Column> Columns { get; } = new();
    public List<object?[]> Rows { get; } = new();
}

/// <summary>A parameter of sp_executesql or of a procedure call; Name starts with @.</summary>
public sealed class Parameter
{
    public string Name { get; set; } = "";
    public SqlType Type { get; set; } = new(SqlKind.NVarChar, 4000);
    public object? Value { get; set; }
    public bool IsOutput { get; set; }
}

/// <summary>An error as SQL Server numbers it; the listener sends it as an ERROR token.</summary>
public sealed class SqlServerError : Exception
{
    public SqlServerError(int number, string message, byte severity = 16, byte state = 1) : base(message)
    {
        Number = number; Severity = severity; State = state;
    }
    public int Number { get; }
    public byte Severity { get; }
    public byte State { get; }
    public string? ProcName { get; set; }
    public int LineNumber { get; set; } = 1;
}

/// <summary>What a batch or a procedure call hands back, in order.</summary>
public interface IResultSink
{
    /// <summary>One result set: COLMETADATA, its ROWs, DONE with the row count.</summary>
    void Rows(ResultSet result);
    /// <summary>A statement that returned no rows: DONE, with the count when it has one.</summary>
    void Done(long? rowCount);
    /// <summary>PRINT and other messages: an INFO token.</summary>
    void Print(string message);
    /// <summary>A procedure's return value: RETURNSTATUS.</summary>
    void ReturnStatus(int value);
    /// <summary>An OUTPUT parameter's value after the call: RETURNVALUE.</summary>
    void ReturnValue(Parameter parameter);
}

public interface ISession : IDisposable
{
    /// <summary>The current database (master until CREATE DATABASE's caller logs in to another).</summary>
    string Database { get; }
    /// <summary>
    /// A SQL batch, or sp_executesql's statement with its parameters. Results go to the sink as
    /// they come; an error stops the batch and is thrown as SqlServerError.
    /// </summary>
    void ExecuteBatch(string sql, IReadOnlyList<Parameter> parameters, IResultSink sink);
    /// <summary>A stored procedure called by name over RPC, with named parameters.</summary>
    void ExecuteProcedure(string name, IReadOnlyList<Parameter> parameters, IResultSink sink);
}

public interface IEngine
{
    /// <summary>Opens a session on the database (null or "" is master); 4060 when it does not exist.</summary>
    ISession Open(string? database);
}
