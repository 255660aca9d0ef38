/*
 * Exposes a COM-creatable object that forwards each call over a WCF channel (IKNmRlivaWCF) and
 * turns every failure into a return code or a COMException that COM callers can handle. Callers
 * must run Set_Appserver first, which stores the endpoint and builds the channel, and then
 * ProgramLogin, which stores the login input. InicializaServer replays both to get a fresh channel
 * and session after a failure. COM variants are reshaped into the object[] the contract expects,
 * with DBNull usually becoming a one-element array holding "". Recovery differs per method: some
 * reconnect and resend once, some only reconnect, and some just report the error text.
 */
using System;
using KactusDiscovery;
using Microsoft.Win32;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using KNmRlivaBD.ServiceReference;
using System.Security;

namespace KNmRlivaBD
{
    /// <summary>
    /// COM interface with a fixed GUID, so registered clients keep binding to it across builds.
    /// Array arguments are typed Object so COM callers can pass variant arrays; each method casts
    /// them to object[] before calling the service.
    /// </summary>
    [Guid("069978A5-254C-4303-AF9E-D086FC5172CD")]
    [ComVisibleAttribute(true)]
    public interface IKNmRliva
    {
        void Set_Appserver(string address, string serviceName);
        int ProgramLogin(Object p_data_in, out Object p_data_out, out String p_txtError);
        int Generic(Object pDataIN, out Object pDataOUT);
        DateTime BuscarFechaServidor();
        void ActualizarSalidas(string pStCodProg);
        void BuscarPathProgramaArreglo(Object pArrPrograma, string pStParams, string pStTipUsua, string pStCodUsua, out Object pDataOUT);
        int GenerarRMT(Object pDataIN);
        void AsignaEmpresa(Object pDataIN);
        int EjecutarSQL(Object pDataIN, out Object pDataOUT, out string pStError);
        int Procesar(Object pDataIn, out Object pDataOut, out string pStError);
        int Progreso(Object pDataIn, out Object pDataOut, out string pStError);
        int ConfirmarSimulacion(Object pDataIn, out Object pDataOut, out string pStError);
    }

    /// <summary>
    /// AutoDual exposes the public members to both early-bound and late-bound COM clients, and the
    /// ProgId lets a client create the object by name. The AS_ members satisfy Midas.IAppServer by
    /// forwarding to the service's methods of the same name.
    /// </summary>
    [Guid("3FC5264B-F15F-4169-BF5A-559866D768E9"), System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.AutoDual), ProgId("KNmRlivaBD.KNmRliva"), ComVisible(true)]
    public class KNmRliva : IKNmRliva, Midas.IAppServer, IDisposable
    {
        #region Definicion Variables
        /// <summary>
        /// Null until Set_Appserver runs, and replaced by each reconnect. The contract requires a
        /// session, so every new channel is a new session that must log in again, which is why
        /// InicializaServer calls ProgramLogin after rebuilding it.
        /// </summary>
        private IKNmRlivaWCF com;
        /// <summary>
        /// Login input kept by ProgramLogin so that InicializaServer can send the same data again
        /// after a reconnect.
        /// </summary>
        private Object g_data_in;
        /// <summary>
        /// Receive the output and error text of a re-login made by InicializaServer; each reconnect
        /// overwrites them.
        /// </summary>
        private Object g_data_out;
        private String g_Txterror;
        /// <summary>
        /// Endpoint values kept by Set_Appserver so a reconnect can rebuild the channel without the
        /// caller's help.
        /// </summary>
        private string g_address;
        private string g_serviceName;
        /// <summary>
        /// Session-expired text shown to the user on connection loss or timeout. It follows the
        /// exception type name, with no separator in the AS_ methods and Generic and with two
        /// spaces in the later methods.
        /// </summary>
        private string Message = "El tiempo de inactividad ha sido superado, por favor ingrese nuevamente";
        #endregion

        /// <summary>
        /// COM activation needs a public parameterless constructor. Nothing is set up here, so any
        /// service call made before Set_Appserver has no channel.
        /// </summary>
        public KNmRliva() { }

        #region Methods IAppServer

        /// <summary>
        /// Resends the delta once after a connection loss. A null result is returned as
        /// DBNull.Value so the COM caller receives a Null variant rather than Empty.
        /// </summary>
        public object AS_ApplyUpdates(string ProviderName, object Delta, int MaxErrors, out int ErrorCount, ref object OwnerData)
        {
            try
            {
                object Resul = com.AS_ApplyUpdates(ProviderName, Delta, MaxErrors, out ErrorCount, ref OwnerData);
                if (Resul == null)
                {
                    return DBNull.Value;
                }
                return Resul;
            }
            catch (System.ServiceModel.FaultException ex)
            {
                // FaultException derives from CommunicationException, so it must be caught first.
                // That keeps errors reported by the service from triggering a reconnect, and only
                // their message is passed on.
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                // An exception from this second attempt leaves the method unwrapped, because the
                // sibling catch clauses of the same try do not see exceptions thrown inside a
                // catch block.
                InicializaServer();
                object Resul = com.AS_ApplyUpdates(ProviderName, Delta, MaxErrors, out ErrorCount, ref OwnerData);
                if (Resul == null)
                {
                    return DBNull.Value;
                }
                return Resul;
            }
            catch (TimeoutException ex)
            {
                // The server may have applied the delta before the timeout, so it is not resent.
                InicializaServer();
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + Message);
            }
            catch (Exception ex)
            {
                // Catch-all for anything else. The type name runs straight into the message with
                // no separator, for example "System.InvalidCastException" followed by the cast
                // error text.
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + ex.Message);
            }
        }

        /// <summary>
        /// Normalizes the variants before calling the service. A null CommandText becomes "".
        /// Params of DBNull becomes { "" }, an object[] is passed as it is, and any other value
        /// such as 5 is wrapped as { 5 }. On success the caller's Params is set to "", and whatever
        /// the service writes back into Params2 is not returned.
        /// </summary>
        public object AS_GetRecords(string ProviderName, int Count, out int RecsOut, int Options, string CommandText, ref object Params, ref object OwnerData)
        {
            if (CommandText == null)
            {
                CommandText = "";
            }
            if (Params is System.DBNull)
            {
                Params = "";
            }
            object[] Params2;
            if (Params is Object[] && !(Params is System.DBNull))
            {
                Params2 = (object[])Params;
            }
            else
            {
                Params2 = new object[1];
                Params2[0] = Params;
            }
            try
            {
                object Resul = com.AS_GetRecords(ProviderName, Count, out RecsOut, Options, CommandText, ref Params2, ref OwnerData);
                Params = "";
                return Resul;
            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                InicializaServer();
                // Reconnects and resends the same Params2 once; this method retries after a
                // timeout as well.
                object Resul = com.AS_GetRecords(ProviderName, Count, out RecsOut, Options, CommandText, ref Params2, ref OwnerData);
                Params = "";
                return Resul;
            }
            catch (TimeoutException ex)
            {
                InicializaServer();
                object Resul = com.AS_GetRecords(ProviderName, Count, out RecsOut, Options, CommandText, ref Params2, ref OwnerData);
                Params = "";
                return Resul;
            }
            catch (Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + ex.Message);
            }

        }

        /// <summary>
        /// Data must be DBNull or an object[]. The cast runs before the try, so any other type
        /// throws InvalidCastException to the caller without being wrapped in a COMException. A
        /// null Data passes the check and is sent as a null array.
        /// </summary>
        public object AS_DataRequest(string ProviderName, object Data)
        {
            object[] Data2;
            if (!(Data is System.DBNull))
            {
                Data2 = (object[])Data;
            }
            else
            {
                Data2 = new object[1];
                Data2[0] = "";
            }
            try
            {
                return com.AS_DataRequest(ProviderName, Data2);
            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                // Reconnects and resends once; unlike AS_ApplyUpdates, a timeout here neither
                // reconnects nor resends.
                InicializaServer();
                return com.AS_DataRequest(ProviderName, Data2);
            }
            catch (TimeoutException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + Message);
            }
            catch (Exception ex)
            {
               throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + ex.Message);
            }
        }

        /// <summary>
        /// Same recovery as AS_DataRequest: resend once after a connection loss, and report a
        /// timeout with the session-expired text.
        /// </summary>
        public object AS_GetProviderNames()
        {
            try
            {
                return com.AS_GetProviderNames();
            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                InicializaServer();
                return com.AS_GetProviderNames();
            }
            catch (TimeoutException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + Message);
            }
            catch (Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + ex.Message);
            }
        }

        /// <summary>
        /// OwnerData is passed by ref straight to the service, so any value the service writes back
        /// reaches the COM caller.
        /// </summary>
        public object AS_GetParams(string ProviderName, ref object OwnerData)
        {
            try
            {
                return com.AS_GetParams(ProviderName, ref OwnerData);
            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                InicializaServer();
                return com.AS_GetParams(ProviderName, ref OwnerData);
            }
            catch (TimeoutException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + Message);
            }
            catch (Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + ex.Message);
            }
        }

        /// <summary>
        /// Row is passed as received with no DBNull handling; recovery is the same as in
        /// AS_GetParams.
        /// </summary>
        public object AS_RowRequest(string ProviderName, object Row, int RequestType, ref object OwnerData)
        {
            try
            {
                return com.AS_RowRequest(ProviderName, Row, RequestType, ref OwnerData);
            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                InicializaServer();
                return com.AS_RowRequest(ProviderName, Row, RequestType, ref OwnerData);
            }
            catch (TimeoutException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + Message);
            }
            catch (Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + ex.Message);
            }
        }
        /// <summary>
        /// Never reconnects. A connection loss is reported only by its message, and both ref
        /// arguments pass through unchanged in shape.
        /// </summary>
        public void AS_Execute(string ProviderName, string CommandText, ref object Params, ref object OwnerData)
        {
            try
            {
                com.AS_Execute(ProviderName, CommandText, ref Params, ref OwnerData);
            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (TimeoutException ex)
            {
               throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + Message);
            }
            catch (Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + ex.Message);
            }
        }
        #endregion
        #region Metodos Appserver
     
        /// <summary>
        /// A FaultException during the re-login comes back from ProgramLogin as a COMException and
        /// ends the caller's recovery.
        /// </summary>
        private void InicializaServer()
        {
            Set_Appserver(g_address, g_serviceName);
            if (ProgramLogin(g_data_in, out g_data_out, out g_Txterror) == 1)
            {
                throw new System.Runtime.InteropServices.COMException(g_Txterror);
            }
        }
        #endregion

        /// <summary>
        /// Set_Appserver and ProgramLogin must both have run before this, because reconnecting
        /// reuses the endpoint values and login data they stored. Only a login result of 1 is
        /// treated as failure; a communication failure or timeout during login returns 1 too, so it
        /// throws here with its text.
        /// </summary>
        public void Set_Appserver(string address, string serviceName)
        {
            // Stored before the channel is built, so a later InicializaServer reuses these exact
            // values.
            g_address = address;
            g_serviceName = serviceName;
            // The channel comes from a new KactusDiscovery ServiceWrapper for the given address
            // and service name. The previous channel in com is simply replaced.
            this.com = new KactusDiscovery.ServiceWrapper<IKNmRlivaWCF>(address, serviceName).Channel;
        }

        private void OnChannelFaulted(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Passes the service's return code and error text through. A connection loss or timeout is
        /// reported as 1 and never throws, which lets InicializaServer turn it into a COMException
        /// with that text.
        /// </summary>
        public int ProgramLogin(Object p_data_in, out Object p_data_out, out String p_txtError)
        {
            try
            {
                // Stored before the cast, so even input that fails the cast is kept. A later
                // reconnect would replay it and fail the same way.
                g_data_in = p_data_in;
                object[] p_data_2 = (object[])p_data_in;
                object[] dataOut;
                int Resul = com.ProgramLogin(p_data_2, out dataOut, out p_txtError);
                p_data_out = dataOut;
                return Resul;
            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                // p_data_out becomes a boxed 0, not an array, so callers must check the return
                // code before treating the output as an array.
                p_data_out = 0;
                p_txtError = ex.Message;
                return 1;
            }
            catch (TimeoutException ex)
            {
                p_data_out = 0;
                p_txtError = ex.Message;
                return 1;
            }
            catch (Exception ex)
            {
                // Catches the InvalidCastException from a non-array input and returns only its
                // message, without the type name.
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
        }

        /// <summary>
        /// DBNull input becomes { "" }. Any other non-array input fails the cast before the try and
        /// reaches the caller unwrapped. Failures are reported but never retried.
        /// </summary>
        public int Generic(Object pDataIN, out Object pDataOUT)
        {
            Object[] pDataIN2;
            if (pDataIN is System.DBNull)
            {
                pDataIN2 = new object[1];
                pDataIN2[0] = "";
            }
            else
            {
                pDataIN2 = (object[])pDataIN;
            }
            try
            {
                Object[] dataOut;
                int Resul = com.Generic(pDataIN2, out dataOut);
                pDataOUT = dataOut;
                return Resul;
            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + Message);
            }
            catch (TimeoutException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + Message);
            }
            catch (Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + ex.Message);
            }

        }

        /// <summary>
        /// Returns the server's date and time. All failures become a COMException and none
        /// reconnects.
        /// </summary>
        public DateTime BuscarFechaServidor()
        {
            
            try
            {
                return com.BuscarFechaServidor();
            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + Message);
            }
            catch (TimeoutException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + Message);
            }
            catch (Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + ex.Message);
            }
        }

        /// <summary>
        /// Fire-and-forget update keyed by the program code; the only feedback is the exception on
        /// failure.
        /// </summary>
        public void ActualizarSalidas(string pStCodProg)
        {
            try
            {
                com.ActualizarSalidas(pStCodProg);
            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + Message);
            }
            catch (TimeoutException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + Message);
            }
            catch (Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + ex.Message);
            }
        }

        /// <summary>
        /// The cast sits inside the try, so a non-array pArrPrograma comes back as a COMException
        /// whose text starts with "System.InvalidCastException  ".
        /// </summary>
        public void BuscarPathProgramaArreglo(Object pArrPrograma, string pStParams, string pStTipUsua, string pStCodUsua, out Object pDataOUT)
        {
            try
            {
                object[] pArrProgr = (object[])pArrPrograma;
                Object[] resul;
                com.BuscarPathProgramaArreglo(pArrProgr, pStParams, pStTipUsua, pStCodUsua, out resul);
                pDataOUT = resul;
            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + Message);
            }
            catch (TimeoutException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + Message);
            }
            catch (Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + ex.Message);
            }
        }

        /// <summary>
        /// Returns the service's integer result unchanged; a non-array input is reported as a
        /// COMException, as in BuscarPathProgramaArreglo.
        /// </summary>
        public int GenerarRMT(Object pDataIN)
        {
            try
            {
                Object[] Params = (Object[])pDataIN;
                return com.GenerarRMT(Params);
            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + Message);
            }
            catch (TimeoutException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + Message);
            }
            catch (Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + ex.Message);
            }
        }

        /// <summary>
        /// No result besides success or an exception. The input must be an object[] for the cast to
        /// succeed.
        /// </summary>
        public void AsignaEmpresa(Object pDataIN)
        {
            try
            {
                Object[] Params = (Object[])pDataIN;
                com.AsignaEmpresa(Params);
            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + Message);
            }
            catch (TimeoutException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + Message);
            }
            catch (Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + ex.Message);
            }

        }

        /// <summary>
        /// Returns the service's code and error text unchanged when the first call succeeds.
        /// </summary>
        public int EjecutarSQL(Object pDataIN, out Object pDataOUT, out string pStError)
        {
            try
            {
                Object[] Params = (Object[])pDataIN;
                Object[] dataOut;
                int Resul = com.EjecutarSQL(Params, out dataOut, out pStError);
                pDataOUT = dataOut;
                return Resul;
            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                // EjecutarSQL and Progreso reconnect, log in again and resend the request once
                // after a connection loss; Progreso after a timeout too. The input must be an
                // object[] both times.
                InicializaServer();
                Object[] Params = (Object[])pDataIN;
                Object[] dataOut;
                int Resul = com.EjecutarSQL(Params, out dataOut, out pStError);
                pDataOUT = dataOut;
                return Resul;
            }
            catch (TimeoutException ex)
            {
                // The server may have run the statement before the timeout, so it is not resent.
                InicializaServer();
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + Message);
            }
            catch (Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + ex.Message);
            }
        }

        /// <summary>
        /// Connection loss and timeout do not throw here. They return 0 with a boxed 0 as output
        /// and the exception message in pStError, so callers have to inspect pStError to notice
        /// them.
        /// </summary>
        public int Procesar(Object pDataIn, out Object pDataOut, out string pStError)
        {
            try
            {
                Object[] Params = (Object[])pDataIn;
                Object[] dataOut;
                int Resul = com.Procesar(Params, out dataOut, out pStError);
                pDataOut = dataOut;
                return Resul;
            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                pDataOut = 0;
                pStError = ex.Message;
                return 0;
            }
            catch (TimeoutException ex)
            {
                pDataOut = 0;
                pStError = ex.Message;
                return 0;
            }
            catch (Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + ex.Message);
            }
        }

        /// <summary>
        /// Same shape as Procesar, but with the recovery described in EjecutarSQL's comments
        /// instead of returning 0.
        /// </summary>
        public int Progreso(Object pDataIn, out Object pDataOut, out string pStError)
        {
            try
            {
                Object[] Params = (Object[])pDataIn;
                Object[] dataOut;
                int Resul = com.Progreso(Params, out dataOut, out pStError);
                pDataOut = dataOut;
                return Resul;
            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                InicializaServer();
                Object[] Params = (Object[])pDataIn;
                Object[] dataOut;
                int Resul = com.Progreso(Params, out dataOut, out pStError);
                pDataOut = dataOut;
                return Resul;
            }
            catch (TimeoutException ex)
            {
                // The input is cast again because the locals of the try block are out of scope in
                // a catch block.
                InicializaServer();
                Object[] Params = (Object[])pDataIn;
                Object[] dataOut;
                int Resul = com.Progreso(Params, out dataOut, out pStError);
                pDataOut = dataOut;
                return Resul;
            }
            catch (Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + ex.Message);
            }
        }

        /// <summary>
        /// No reconnect or retry. Connection loss and timeout both produce a COMException carrying
        /// the session-expired text.
        /// </summary>
        public int ConfirmarSimulacion(Object pDataIn, out Object pDataOut, out string pStError)
        {
            try
            {
                Object[] Params = (Object[])pDataIn;
                Object[] dataOut;
                int Resul = com.ConfirmarSimulacion(Params, out dataOut, out pStError);
                pDataOut = dataOut;
                return Resul;
            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + Message);
            }
            catch (TimeoutException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + Message);
            }
            catch (Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + ex.Message);
            }
        }

        /// <summary>
        /// Closes only the current channel; the null check covers an instance on which
        /// Set_Appserver was never called.
        /// </summary>
        public void Dispose()
        {
            if (com != null)
            {
                // WCF channel proxies implement IClientChannel, which exposes State, Close and
                // Abort.
                System.ServiceModel.IClientChannel channel = (System.ServiceModel.IClientChannel)com;
                // Close on a faulted channel throws, so a faulted channel is aborted instead,
                // while a healthy one is closed normally.
                if (channel.State == System.ServiceModel.CommunicationState.Faulted)
                    channel.Abort();
                else
                    channel.Close();
            }
        }

    }
}
