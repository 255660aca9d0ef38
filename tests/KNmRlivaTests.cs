using System;
using System.Runtime.InteropServices;
using Xunit;

namespace KNmRlivaBD.Tests
{
    public class KNmRlivaTests : AppServerTest
    {
        [Fact]
        public void ConnectsAndLogsIn()
        {
            KNmRliva client = Connect();
            object dataOut;
            string error;
            Assert.Equal(0, client.ProgramLogin(new object[] { "ana", "secreto" }, out dataOut, out error));
            Assert.Equal(new object[] { "ana" }, dataOut);
            Assert.Equal(1, client.ProgramLogin(new object[] { "", "secreto" }, out dataOut, out error));
            Assert.Equal("Usuario no informado", error);
            Host.Close();
            // With the host closed, login is expected to report failure as result 1 with some
            // error text rather than throw.
            Assert.Equal(1, client.ProgramLogin(new object[] { "ana", "secreto" }, out dataOut, out error));
            Assert.NotEmpty(error);
        }

        [Fact]
        public void ReadsThroughAProvider()
        {
            KNmRliva client = LogIn();
            byte[] packet = { 1, 2, 3 };
            int count;
            object ownerData = null, parameters = DBNull.Value;
            client.AS_ApplyUpdates("dspLeer", packet, 0, out count, ref ownerData);
            Assert.Contains("dspLeer", (string)client.AS_GetProviderNames());
            Assert.Equal(packet, (byte[])client.AS_GetRecords("dspLeer", -1, out count, 0, "", ref parameters, ref ownerData));
            Assert.Equal(1, count);
            Assert.Equal(packet, (byte[])client.AS_GetParams("dspLeer", ref ownerData));
            Assert.Equal(packet, (byte[])client.AS_RowRequest("dspLeer", packet, 2, ref ownerData));
            Assert.Equal("dspLeer|2", ownerData);
            Assert.Equal("dspLeer|a|1", client.AS_DataRequest("dspLeer", new object[] { "a", 1 }));
        }

        [Fact]
        public void WritesThroughAProviderAndANullResultComesBackAsDBNull()
        {
            KNmRliva client = LogIn();
            int errorCount;
            object ownerData = null, parameters = 7;
            Assert.Equal(DBNull.Value, client.AS_ApplyUpdates("dspEscribir", new byte[] { 4 }, 0, out errorCount, ref ownerData));
            Assert.Equal(0, errorCount);
            Assert.Contains("dspEscribir", (string)client.AS_GetProviderNames());
            client.AS_Execute("dspEscribir", "DELETE", ref parameters, ref ownerData);
            // AS_Execute concatenates Params as it is, so "7" shows the scalar reached the server
            // unwrapped.
            Assert.Equal("dspEscribir|DELETE|7", ownerData);
        }

        [Fact]
        public void Generic()
        {
            KNmRliva client = LogIn();
            object dataOut;
            Assert.Equal(2, client.Generic(new object[] { "hola", 1 }, out dataOut));
            // 2 is the input's length; "ana" comes from the login, "" is the company not yet
            // assigned, "hola|1" the input joined.
            Assert.Equal(new object[] { "ana", "", "hola|1" }, dataOut);
        }

        [Fact]
        public void BuscarFechaServidor()
        {
            Assert.InRange(LogIn().BuscarFechaServidor(), DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
        }

        [Fact]
        public void ActualizarSalidasAndBuscarPathProgramaArreglo()
        {
            KNmRliva client = LogIn();
            object dataOut;
            client.ActualizarSalidas("NM001");
            client.BuscarPathProgramaArreglo(new object[] { "NM001", "NM002" }, "p", "U", "ana", out dataOut);
            // ActualizarSalidas stores "NM001" in the session; the array joins to "NM001|NM002",
            // then joins with p, U, ana and that stored value, which appears only if both calls
            // share one session.
            Assert.Equal("NM001|NM002|p|U|ana|NM001", ((object[])dataOut)[2]);
        }

        [Fact]
        public void GenerarRMT()
        {
            Assert.Equal(3, LogIn().GenerarRMT(new object[] { "a", "b", "c" }));
        }

        [Fact]
        public void AsignaEmpresa()
        {
            KNmRliva client = LogIn();
            object dataOut;
            client.AsignaEmpresa(new object[] { "E01" });
            client.Generic(new object[] { "x" }, out dataOut);
            Assert.Equal("E01", ((object[])dataOut)[1]);
        }

        [Fact]
        public void EjecutarSQL()
        {
            object dataOut;
            string error;
            Assert.Equal(1, LogIn().EjecutarSQL(new object[] { "SELECT 1" }, out dataOut, out error));
            Assert.Equal(new object[] { "ana", "", "SELECT 1" }, dataOut);
            Assert.Equal("", error);
        }

        [Fact]
        public void ProcesarProgresoAndConfirmarSimulacion()
        {
            KNmRliva client = LogIn();
            object dataOut;
            string error;
            Assert.Equal(2, client.Procesar(new object[] { "proceso", 1 }, out dataOut, out error));
            Assert.Equal("proceso|1", ((object[])dataOut)[2]);
            Assert.Equal(1, client.Progreso(new object[] { "avance" }, out dataOut, out error));
            Assert.Equal("avance", ((object[])dataOut)[2]);
            Assert.Equal(1, client.ConfirmarSimulacion(new object[] { "confirmar" }, out dataOut, out error));
            Assert.Equal("confirmar", ((object[])dataOut)[2]);
        }

        [Fact]
        public void DisposeClosesTheChannel()
        {
            KNmRliva client = LogIn();
            client.Dispose();
            Assert.Throws<COMException>(() => client.GenerarRMT(new object[] { "a" }));
        }
    }
}
