using System;
using System.Runtime.InteropServices;
using Xunit;

namespace KNmRlivaBD.Tests
{
    public class KNmRlivaRulesTests : AppServerTest
    {
        [Fact]
        public void CallBeforeSetAppserverComesBackAsComException()
        {
            KNmRliva client = new KNmRliva();
            object dataOut;
            Assert.Throws<COMException>(() => client.Generic(new object[] { "x" }, out dataOut));
        }

        [Fact]
        public void GetRecordsSendsParamsAsAnArrayAndCommandTextNeverNull()
        {
            KNmRliva client = LogIn();
            int recsOut;
            object ownerData = null, parameters = DBNull.Value;
            client.AS_GetRecords("dspParams", -1, out recsOut, 0, "Q", ref parameters, ref ownerData);
            // Params arrived as an empty array: Join gives "", and Join of {"Q", ""} gives "Q|";
            // the ref argument comes back as "" rather than DBNull.
            Assert.Equal("Q|", ownerData);
            Assert.Equal("", parameters);
            parameters = 5;
            client.AS_GetRecords("dspParams", -1, out recsOut, 0, null, ref parameters, ref ownerData);
            // A null CommandText would show as "null", so "|5" means it arrived as "" and the 5 as
            // a one-element array.
            Assert.Equal("|5", ownerData);
            parameters = new object[] { 1, "a" };
            client.AS_GetRecords("dspParams", -1, out recsOut, 0, "Q", ref parameters, ref ownerData);
            // Join of {1, "a"} is "1|a", then Join of {"Q", "1|a"} is "Q|1|a", so an array arrives
            // item by item.
            Assert.Equal("Q|1|a", ownerData);
            Assert.Equal("", parameters);
        }

        [Fact]
        public void DataRequestAndGenericSendDBNullAsOneEmptyString()
        {
            KNmRliva client = LogIn();
            object dataOut;
            Assert.Equal("dspDatos|", client.AS_DataRequest("dspDatos", DBNull.Value));
            // Generic answers with the array's length, so 1 means DBNull went as a one-element
            // array whose item, echoed at index 2, is "".
            Assert.Equal(1, client.Generic(DBNull.Value, out dataOut));
            Assert.Equal("", ((object[])dataOut)[2]);
        }

        [Fact]
        public void AfterAConnectionLossReconnectingCallsLogInAgainAndResendOnce()
        {
            KNmRliva sql = LogIn(), progreso = LogIn(), records = LogIn(), updates = LogIn();
            // Replies below carrying "ana" show that each client logged in again on the new host
            // before resending its call.
            Host.Close();
            Host = AppServer.Program.Open(Port);
            object dataOut, ownerData = null, parameters = DBNull.Value;
            string error;
            int count;
            Assert.Equal(1, progreso.Progreso(new object[] { "avance" }, out dataOut, out error));
            Assert.Equal(new object[] { "ana", "", "avance" }, dataOut);
            records.AS_GetRecords("dspPerdida", -1, out count, 0, "Q", ref parameters, ref ownerData);
            Assert.Equal("Q|", ownerData);
            // Mono reports the lost host as a timeout, which the server may have completed: the
            // write is reported and not resent, and the next call goes through the new session.
            Assert.Throws<COMException>(() => sql.EjecutarSQL(new object[] { "SELECT 1" }, out dataOut, out error));
            Assert.Equal(1, sql.EjecutarSQL(new object[] { "SELECT 1" }, out dataOut, out error));
            Assert.Equal(new object[] { "ana", "", "SELECT 1" }, dataOut);
            Assert.Throws<COMException>(() => updates.AS_ApplyUpdates("dspPerdida", new byte[] { 1 }, 0, out count, ref ownerData));
            Assert.Equal(DBNull.Value, updates.AS_ApplyUpdates("dspPerdida", new byte[] { 1 }, 0, out count, ref ownerData));
        }

        [Fact]
        public void WithTheHostGoneProcesarAnswersZeroAndGenericThrows()
        {
            KNmRliva procesar = LogIn(), generic = LogIn();
            Host.Close();
            object dataOut;
            string error;
            // With no host at all, Procesar reports failure through result 0, dataOut 0 and a
            // non-empty error instead of throwing.
            Assert.Equal(0, procesar.Procesar(new object[] { "proceso" }, out dataOut, out error));
            Assert.Equal(0, dataOut);
            Assert.NotEmpty(error);
            COMException ex = Assert.Throws<COMException>(() => generic.Generic(new object[] { "x" }, out dataOut));
            Assert.Contains("El tiempo de inactividad ha sido superado", ex.Message);
        }

        [Fact]
        public void FaultsAndInputThatIsNoArrayComeBackAsComExceptions()
        {
            KNmRliva client = Connect();
            object dataOut;
            string error;
            COMException fault = Assert.Throws<COMException>(() => client.GenerarRMT(new object[] { "a" }));
            Assert.Equal("Debe ingresar antes de llamar al servidor", fault.Message);
            // A string given where an object array is expected is rejected with a COMException.
            Assert.Throws<COMException>(() => client.ProgramLogin("ana", out dataOut, out error));
            Assert.Throws<COMException>(() => client.EjecutarSQL("SELECT 1", out dataOut, out error));
        }
    }
}
