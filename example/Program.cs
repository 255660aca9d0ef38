// Does a COM client's part: creates KNmRliva, logs in to the app server and makes a few calls.
// Usage: mono Example.exe USER PASSWORD
using System;
using System.Text;
using KNmRlivaBD;

namespace Example
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            KNmRliva client = new KNmRliva();
            // Must come before every other call; the base address and the service name together
            // locate the server's endpoint.
            client.Set_Appserver("net.tcp://localhost:8095/", "KNmRlivaWCF");
            object dataOut;
            string error;
            // User and password travel as one object array; the result is 0 when accepted and 1
            // when refused, with the reason in error.
            int login = client.ProgramLogin(new object[] { args[0], args[1] }, out dataOut, out error);
            Console.WriteLine("Login: " + login);
            if (login == 1)
            {
                Console.WriteLine("Refused: " + error);
                return;
            }
            Console.WriteLine("Server date: " + client.BuscarFechaServidor());
            client.Generic(new object[] { "hola", 1 }, out dataOut);
            // dataOut comes back as an object array, so it can be cast for printing.
            Console.WriteLine("Generic: " + string.Join(", ", (object[])dataOut));

            int errorCount, recsOut;
            // DBNull.Value passes no parameters; AS_GetRecords then reads back the packet written
            // just before under the same provider name.
            object ownerData = null, parameters = DBNull.Value;
            client.AS_ApplyUpdates("dspEmpleados", Encoding.UTF8.GetBytes("empleado 1"), 0, out errorCount, ref ownerData);
            object packet = client.AS_GetRecords("dspEmpleados", -1, out recsOut, 0, "", ref parameters, ref ownerData);
            Console.WriteLine("Packet read back: " + Encoding.UTF8.GetString((byte[])packet));
            client.Dispose();
        }
    }
}
