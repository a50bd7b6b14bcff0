// Part 010: a native caller's use of the OLE DB COM server, through its automation interfaces.
// Run: csharp -r:System.Data -r:out/CadHost.exe -r:out/010_AutodeskAec.dll examples/010.cs
// Mono's System.Data has no OLE DB (its OleDb types throw NotImplementedException): there the example
// stops after the first parameter, before it builds a connection.
using Autodesk.Aec.JetDb32;
using Autodesk.Aec.OleDb32;

IJetDbMgr server = new CCSharpJetDbServer();
bool oleDb = true;
try
{
    IOleDbParameter id = server.CreateOleDbParameter2("@Id", 3);
    Console.WriteLine("parameter @Id = " + id.value);
}
catch (NotImplementedException e)
{
    Console.WriteLine("No OLE DB in this framework: " + e.Message);
    oleDb = false;
}
if (oleDb)
{
    IOleDbConnection connection = server.CreateOleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=rooms.mdb");
    IOleDbCommand command = server.CreateOleDbCommand("SELECT Name FROM Rooms WHERE Id = ?", connection);
    command.Parameters.AddWithValue("@Id", 3);
    connection.Open();
    IOleDbDataReader reader = command.ExecuteReader();
    while (reader.Read())
        Console.WriteLine(reader.GetString(0));
    reader.Close();
    connection.Close();
}
