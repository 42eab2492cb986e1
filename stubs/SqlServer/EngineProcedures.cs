// Part of the SQL Server stand-in: a TDS server that keeps each database in SQLite, written for
// this project's tests and start command. This file runs stored procedures called over RPC by
// the listener: it binds the arguments to the declared parameters (defaults, 201 for a missing
// one), runs the body kept as text, and hands back the OUTPUT values and the return status.
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn;

/// <summary>One argument of a procedure call, and after the call its OUTPUT value.</summary>
sealed class Arg
{
    public string? Name { get; init; }
    public SqlType Type { get; init; } = SqlValues.NVarChar4000;
    public object? Value { get; init; }
    public bool IsOutput { get; init; }
    public object? OutValue { get; set; }
    public SqlType? OutType { get; set; }
}

sealed partial class Session
{
    public void ExecuteProcedure(string name, IReadOnlyList<Parameter> parameters, IResultSink sink) => Top(() =>
    {
        var proc = FindProc(BareName(name)) ?? throw new SqlServerError(2812, $"Could not find stored procedure '{name}'.");
        var args = parameters.Select(p => new Arg
        {
            Name = string.IsNullOrEmpty(p.Name) ? null : ParamName(p.Name),
            Type = p.Type, Value = SqlValues.ClrToStorage(p.Value, p.Type), IsOutput = p.IsOutput
        }).ToList();
        int status = CallProcedure(proc, args, sink);
        foreach (var (p, a) in parameters.Zip(args))
            if (p.IsOutput)
                sink.ReturnValue(new Parameter
                {
                    // The value goes back in the type the caller gave its parameter.
                    Name = p.Name, Type = p.Type, IsOutput = true,
                    Value = a.OutType == null ? null
                        : SqlValues.FromStorage(SqlValues.Cast(a.OutValue, a.OutType, p.Type, 0, false), p.Type)
                });
        sink.ReturnStatus(status);
    });

    /// <summary>"[dbo].[X]", "dbo.X" or "X;1" as "X".</summary>
    static string BareName(string name)
    {
        var n = name.Trim();
        int semi = n.LastIndexOf(';');
        if (semi > 0 && int.TryParse(n.Substring(semi + 1), out _)) n = n.Substring(0, semi);
        var last = n;
        int dot = n.LastIndexOf('.');
        if (dot >= 0 && !(n.EndsWith("]") && n.LastIndexOf('[') > dot)) last = n.Substring(dot + 1);
        else if (n.EndsWith("]") && n.LastIndexOf('[') is var open and >= 0) last = n.Substring(open);
        last = last.Trim();
        if (last.StartsWith('[') && last.EndsWith(']')) last = last.Substring(1, last.Length - 2).Replace("]]", "]");
        else if (last.StartsWith('"') && last.EndsWith('"')) last = last.Substring(1, last.Length - 2);
        return last;
    }

    ProcInfo? FindProc(string name)
    {
        if (db.Procs.TryGetValue(name, out var p)) return p;
        if (db.Synonyms.TryGetValue(name, out var target) && db.Procs.TryGetValue(target, out p)) return p;
        return null;
    }

    static ProcedureStatementBody Parsed(ProcInfo proc)
    {
        if (proc.Parsed != null) return proc.Parsed;
        var script = new TSql180Parser(true).Parse(new StringReader(proc.Text), out var errors);
        if (errors.Count > 0)
            throw new SqlServerError(102, errors[0].Message, 15) { ProcName = proc.Name, LineNumber = errors[0].Line };
        proc.Parsed = ((TSqlScript)script).Batches.SelectMany(b => b.Statements).OfType<ProcedureStatementBody>().FirstOrDefault()
                      ?? throw new SqlServerError(2812, $"Could not find stored procedure '{proc.Name}'.");
        return proc.Parsed;
    }

    /// <summary>Binds the arguments, runs the body and fills in the OUTPUT values; returns the status.</summary>
    int CallProcedure(ProcInfo proc, List<Arg> args, IResultSink sink)
    {
        var body = Parsed(proc);
        var f = new Frame(proc.Name, sink, proc.Text);
        var bound = new Dictionary<Arg, string>();
        for (int i = 0; i < body.Parameters.Count; i++)
        {
            var p = body.Parameters[i];
            var pname = p.VariableName.Value;
            var t = SqlValues.ParseType(p.DataType, false);
            var a = args.Find(x => x.Name != null && x.Name.Equals(pname, StringComparison.OrdinalIgnoreCase))
                    ?? (i < args.Count && args[i].Name == null ? args[i] : null);
            object? value;
            if (a != null)
            {
                bound[a] = pname;
                if (a.IsOutput && p.Modifier != ParameterModifier.Output)
                    throw new SqlServerError(8162, $"The formal parameter \"{pname}\" was not declared as an OUTPUT parameter, but the actual parameter passed in requested output.") { ProcName = proc.Name };
                value = SqlValues.Cast(a.Value, a.Type, t, 0, false);
            }
            else if (p.Value != null)
            {
                var (v, vt) = Eval(p.Value, f);
                value = SqlValues.Cast(v, vt, t, 0, false);
            }
            else
                throw new SqlServerError(201, $"Procedure or function '{proc.Name}' expects parameter '{pname}', which was not supplied.") { ProcName = proc.Name };
            f.Vars[pname] = new Var(t, value);
        }
        foreach (var a in args)
            if (!bound.ContainsKey(a))
                throw a.Name != null
                    ? new SqlServerError(8145, $"{a.Name} is not a parameter for procedure {proc.Name}.") { ProcName = proc.Name }
                    : new SqlServerError(8144, $"Procedure or function {proc.Name} has too many arguments specified.") { ProcName = proc.Name };

        bool savedNoCount = noCount;
        int status = 0;
        try { ExecList(body.StatementList?.Statements ?? new List<TSqlStatement>(), f); }
        catch (ReturnSignal r) { status = r.Value; }
        catch (SqlServerError e) { e.ProcName ??= proc.Name; throw; }
        finally { noCount = savedNoCount; }

        foreach (var (a, pname) in bound)
            if (a.IsOutput)
            {
                var v = f.Vars[pname];
                a.OutValue = v.Value;
                a.OutType = v.Type;
            }
        return status;
    }
}
