// Stands in for the app server's IKNmRlivaWCF service: each answer is made from the call's
// inputs and the session's state, and the data packets are kept in memory.
using System;
using System.Collections.Concurrent;
using System.ServiceModel;
using KNmRlivaBD.ServiceReference;

namespace AppServer
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession, IncludeExceptionDetailInFaults = true)]
    public class AppService : IKNmRlivaWCF
    {
        private static readonly ConcurrentDictionary<string, object> packets = new ConcurrentDictionary<string, object>();
        private string user;
        private string empresa = "";
        private string salidas = "";

        private void CheckLogin()
        {
            if (user == null)
                throw new FaultException("Debe ingresar antes de llamar al servidor");
        }

        // Joins what the library sent into one string, null showing as "null".
        private static string Join(object[] data)
        {
            return string.Join("|", Array.ConvertAll(data, item => item ?? "null"));
        }

        private object[] Answer(params object[] data)
        {
            CheckLogin();
            return new object[] { user, empresa, Join(data) };
        }

        private int Answer(object[] pDataIn, out object[] pDataOut, out string pStError)
        {
            pDataOut = Answer(pDataIn);
            pStError = "";
            return pDataIn.Length;
        }

        public int ProgramLogin(object[] pDataIN, out object[] pDataOUT, out string pStError)
        {
            string name = Convert.ToString(pDataIN[0]);
            pDataOUT = new object[] { name };
            if (name == "")
            {
                pStError = "Usuario no informado";
                return 1;
            }
            user = name;
            pStError = "";
            return 0;
        }

        public object AS_ApplyUpdates(string ProviderName, object Delta, int MaxErrors, out int ErrorCount, ref object OwnerData)
        {
            CheckLogin();
            packets[ProviderName] = Delta;
            ErrorCount = 0;
            return null;
        }

        public object AS_GetRecords(string ProviderName, int Count, out int RecsOut, int Options, string CommandText, ref object[] Params, ref object OwnerData)
        {
            CheckLogin();
            object packet;
            RecsOut = packets.TryGetValue(ProviderName, out packet) ? 1 : 0;
            OwnerData = Join(new object[] { CommandText, Join(Params) });
            return packet;
        }

        public object AS_DataRequest(string ProviderName, object[] Data)
        {
            CheckLogin();
            return ProviderName + "|" + Join(Data);
        }

        public object AS_GetProviderNames()
        {
            CheckLogin();
            return string.Join(",", packets.Keys);
        }

        public object AS_GetParams(string ProviderName, ref object OwnerData)
        {
            CheckLogin();
            object packet;
            packets.TryGetValue(ProviderName, out packet);
            return packet;
        }

        public object AS_RowRequest(string ProviderName, object Row, int RequestType, ref object OwnerData)
        {
            CheckLogin();
            OwnerData = ProviderName + "|" + RequestType;
            return Row;
        }

        public void AS_Execute(string ProviderName, string CommandText, ref object Params, ref object OwnerData)
        {
            CheckLogin();
            OwnerData = ProviderName + "|" + CommandText + "|" + Params;
        }

        public int Generic(object[] pDataIN, out object[] pDataOUT)
        {
            pDataOUT = Answer(pDataIN);
            return pDataIN.Length;
        }

        public DateTime BuscarFechaServidor()
        {
            CheckLogin();
            return DateTime.Now;
        }

        public void ActualizarSalidas(string pStCodProg)
        {
            CheckLogin();
            salidas = pStCodProg;
        }

        public void BuscarPathProgramaArreglo(object[] pArrPrograma, string pStParams, string pStTipUsua, string pStCodUsua, out object[] pDataOUT)
        {
            pDataOUT = Answer(Join(pArrPrograma), pStParams, pStTipUsua, pStCodUsua, salidas);
        }

        public int GenerarRMT(object[] pDataIN)
        {
            CheckLogin();
            return pDataIN.Length;
        }

        public void AsignaEmpresa(object[] pDataIN)
        {
            CheckLogin();
            empresa = Convert.ToString(pDataIN[0]);
        }

        public int EjecutarSQL(object[] pDataIN, out object[] pDataOUT, out string pStError)
        {
            return Answer(pDataIN, out pDataOUT, out pStError);
        }

        public int Procesar(object[] pDataIn, out object[] pDataOut, out string pStError)
        {
            return Answer(pDataIn, out pDataOut, out pStError);
        }

        public int Progreso(object[] pDataIn, out object[] pDataOut, out string pStError)
        {
            return Answer(pDataIn, out pDataOut, out pStError);
        }

        public int ConfirmarSimulacion(object[] pDataIn, out object[] pDataOut, out string pStError)
        {
            return Answer(pDataIn, out pDataOut, out pStError);
        }
    }
}
