using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using Autodesk.Aec.JetDb32;
using Autodesk.Aec.OleDb32;
using Xunit;

namespace Tests.P010
{
    /// <summary>
    /// The OLE DB providers are Windows components: these tests reach only what needs no live provider.
    /// Mono's System.Data has no OLE DB at all (each of its OleDb types throws NotImplementedException
    /// when built): there the tests check that the parameter factories reach the framework's OleDb (a
    /// connection or command is not built there: Mono's half-built one throws again from its finalizer
    /// and ends the process), and the value checks run only where the framework has OLE DB.
    /// The wrappers' parameter and command tests need a live OleDbCommand, which Mono can't make: none is kept.
    /// </summary>
    public class JetDbServerTests
    {
        private const string ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=rooms.mdb";

        private static bool FrameworkHasOleDb()
        {
            try { return new OleDbParameter("@p", OleDbType.Integer).Value == null; }
            catch (NotImplementedException) { return false; }
        }

        public static IEnumerable<object[]> Servers()
        {
            yield return new object[] { new CCSharpJetDbServer() };
            yield return new object[] { new CCSharpJetDbServer2() };
            yield return new object[] { new CCSharpJetDbServer3() };
        }

        [Theory, MemberData(nameof(Servers))]
        public void FactoryCreatesParametersCommandsAndAdapters(IJetDbMgr server)
        {
            if (!FrameworkHasOleDb())
            {
                Assert.Throws<NotImplementedException>(() => server.CreateOleDbParameter("@Name", (int)OleDbType.VarWChar));
                Assert.Throws<NotImplementedException>(() => server.CreateOleDbParameter2("@Area", 12));
                Assert.Throws<NotImplementedException>(() => server.CreateOleDbParameterX("@Id", 7));
                return;
            }
            IOleDbParameter typed = server.CreateOleDbParameter("@Name", (int)OleDbType.VarWChar);
            typed.value = "Office";
            typed.Direction = (int)ParameterDirection.InputOutput;
            Assert.Equal("Office", typed.value);
            Assert.Equal(3, typed.Direction);
            Assert.Equal(12, server.CreateOleDbParameter2("@Area", 12).value);
            Assert.Equal(7, server.CreateOleDbParameterX("@Id", 7).value);

            IOleDbConnection connection = server.CreateOleDbConnection(ConnectionString);
            Assert.Equal((int)ConnectionState.Closed, connection.State);
            IOleDbCommand command = server.CreateOleDbCommand("SELECT * FROM Rooms WHERE Id = ?", connection);
            Assert.Equal("SELECT * FROM Rooms WHERE Id = ?", command.CommandText);
            Assert.Equal((int)CommandType.Text, command.CommandType);

            IOleDbDataAdapter adapter = server.CreateOleDbDataAdapter("SELECT * FROM Rooms", connection);
            OleDbDataAdapter inner = ((COleDbDataAdapter)adapter).GetOleDbDataAdapter();
            Assert.Equal("SELECT * FROM Rooms", inner.SelectCommand.CommandText);
            Assert.Same(((COleDbConnection)connection).GetOleDbConnection(), inner.SelectCommand.Connection);
            Assert.NotNull(server.CreateOleDbCommandBuilder(adapter));
        }
    }
}
