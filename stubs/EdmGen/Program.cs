// Stand-in for the Entity Framework designer's "generate model from database" (the .edmx wizard and
// EdmGen.exe): creates TelvoVia.db from TelvoVia.sql and writes TelvoVia.csdl, TelvoVia.ssdl and
// TelvoVia.msl for the tables that it reads back. Usage: EdmGen <TelvoVia.sql> <output folder>
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Data.Sqlite;

var db = Path.Combine(args[1], "TelvoVia.db");
File.Delete(db);
using var connection = new SqliteConnection("data source=" + db + ";pooling=false");
connection.Open();
new SqliteCommand(File.ReadAllText(args[0]), connection).ExecuteNonQuery();

// Column types are looked up in this fixed map by their declared type in lower case, so a type
// outside it stops the run with KeyNotFoundException, whereas EdmGen.exe takes the types from the
// store provider.
var edm = new Dictionary<string, string> { ["integer"] = "Int32", ["int"] = "Int32", ["nvarchar"] = "String", ["decimal"] = "Decimal", ["bit"] = "Boolean", ["datetime"] = "DateTime" };
string csdl = "", ssdl = "", msl = "", csets = "", ssets = "";
using var tables = new SqliteCommand("select name from sqlite_master where type = 'table' order by name", connection).ExecuteReader();
while (tables.Read())
{
    var table = tables.GetString(0);
    var columns = new List<(string Name, string Type, bool NotNull, int Key)>();
    var command = new SqliteCommand("select name, lower(type), \"notnull\" or pk, pk from pragma_table_info(@table)", connection);
    command.Parameters.AddWithValue("@table", table);
    using (var info = command.ExecuteReader())
        while (info.Read())
            columns.Add((info.GetString(0), info.GetString(1), info.GetBoolean(2), info.GetInt32(3)));
    var key = "<Key>" + string.Concat(columns.Where(c => c.Key > 0).OrderBy(c => c.Key).Select(c => $"<PropertyRef Name=\"{c.Name}\" />")) + "</Key>";
    string Nullable(bool notNull) => notNull ? " Nullable=\"false\"" : "";
    // No associations or navigation properties are written, unlike EdmGen.exe, which derives them
    // from foreign keys.
    csdl += $"<EntityType Name=\"{table}\">{key}" + string.Concat(columns.Select(c =>
        $"<Property Name=\"{c.Name}\" Type=\"{edm[c.Type]}\"{Nullable(c.NotNull)} />")) + "</EntityType>\n";
    // Only a column declared exactly "integer primary key" numbers itself in SQLite.
    ssdl += $"<EntityType Name=\"{table}\">{key}" + string.Concat(columns.Select(c =>
        $"<Property Name=\"{c.Name}\" Type=\"{(c.Type == "integer" ? "int\" StoreGeneratedPattern=\"Identity" : c.Type)}\"{Nullable(c.NotNull)} />")) + "</EntityType>\n";
    msl += $"<EntitySetMapping Name=\"{table}\"><EntityTypeMapping TypeName=\"OblaVel.{table}\"><MappingFragment StoreEntitySet=\"{table}\">" +
        string.Concat(columns.Select(c => $"<ScalarProperty Name=\"{c.Name}\" ColumnName=\"{c.Name}\" />")) + "</MappingFragment></EntityTypeMapping></EntitySetMapping>\n";
    csets += $"<EntitySet Name=\"{table}\" EntityType=\"OblaVel.{table}\" />\n";
    ssets += $"<EntitySet Name=\"{table}\" EntityType=\"Store.{table}\" />\n";
}

File.WriteAllText(Path.Combine(args[1], "TelvoVia.csdl"), "<Schema Namespace=\"OblaVel\" xmlns=\"http://schemas.microsoft.com/ado/2009/11/edm\">\n" +
    $"<EntityContainer Name=\"TelvoViaEntities\">\n{csets}</EntityContainer>\n{csdl}</Schema>");
File.WriteAllText(Path.Combine(args[1], "TelvoVia.ssdl"), "<Schema Namespace=\"Store\" Provider=\"SqliteEF6\" ProviderManifestToken=\"ISO8601\" " +
    $"xmlns=\"http://schemas.microsoft.com/ado/2009/11/edm/ssdl\">\n<EntityContainer Name=\"StoreContainer\">\n{ssets}</EntityContainer>\n{ssdl}</Schema>");
File.WriteAllText(Path.Combine(args[1], "TelvoVia.msl"), "<Mapping Space=\"C-S\" xmlns=\"http://schemas.microsoft.com/ado/2009/11/mapping/cs\">\n" +
    $"<EntityContainerMapping StorageEntityContainer=\"StoreContainer\" CdmEntityContainer=\"TelvoViaEntities\">\n{msl}</EntityContainerMapping></Mapping>");
