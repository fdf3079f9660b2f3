/*
 * Windows service that, on a timer, selects pending documents and calls funRecibir for each one
 * against an electronic billing web service whose address comes from the active "FE" routing
 * entry. The constructor reads the "tiempo" interval and wires OnTimer to the timer. OnStart runs
 * one pass at once on a background task and starts the timer, and OnStop stops it. Each tick
 * reloads the interval and runs ejecutarServicio, whose instance lock keeps passes from
 * overlapping.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Runtime.CompilerServices;
using System.ServiceProcess;
using System.Timers;
using FacturacionElectronica;
using Comun.FElectronicaWS;
using GeneralLogica;
using VentasLogica;
using System.ServiceModel;


namespace FacturacionElectronica.Respuesta
{
    class FERecibir : ServiceBase
    {
        System.Timers.Timer timer;
        private System.ComponentModel.IContainer components = null;

        public FERecibir()
        {
            InitializeComponent();
            // Timer intervals are in milliseconds, so a "tiempo" of 60000 gives one pass per
            // minute.
            int tiempoEjecucion = Convert.ToInt32(ConfigurationManager.AppSettings["tiempo"].ToString());
            // Asigna el tiempo de ejecución mediante la propiedad Interval del objeto Timer
            timer = new Timer(tiempoEjecucion);
            timer.Enabled = true;
            timer.Elapsed += new ElapsedEventHandler(this.OnTimer);
        }

        protected override void OnStart(string[] args)
        {
            // Running the first pass on a task lets OnStart return at once instead of waiting a
            // full interval for the first tick.
            System.Threading.Tasks.Task.Run(ejecutarServicio);
            timer.Start();
        }

        protected override void OnStop()
        {
            timer.Stop();
        }

        /* Método que realiza esta actividad repetitiva, del servicio de Windows */
        public void OnTimer(object sender, ElapsedEventArgs args)
        {
            // Re-reads "tiempo" on every tick, refreshing the cached settings first.
            ConfigurationManager.RefreshSection("appSettings");
            // Assigning Interval while the timer runs restarts its countdown from this tick.
            timer.Interval = Convert.ToInt32(ConfigurationManager.AppSettings["tiempo"]);
            ejecutarServicio();
        }

        /// <summary>
        /// Locks on this instance, so the startup pass and timer ticks run one at a time, and a
        /// tick that arrives mid-pass blocks until that pass ends.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void ejecutarServicio()
        {
            try
            {
                string empresa = "EJMCADM";
                Comun.FElectronicaWS.SvcQXElectronicBillingClient ws = new SvcQXElectronicBillingClient();
                GeneralLogica.clsRuteo objRuteo = GeneralLogica.clsRuteo.funSelectActivo("FE", -1);
                // Replaces the client's configured endpoint with the routing entry's address
                // joined to its service path.
                ws.Endpoint.Address = new EndpointAddress(objRuteo.RTO_DIRECCION_IP + objRuteo.RTO_SWEB);  
                List<clsPtvDocumento> ListaDoc = clsPtvDocumento.funSelectFE("", "", "", "", "", -1, 8, -1);
                if (ListaDoc.Count <= 0) return;

                    clsFacturacionElectronica objFE;
                    foreach (clsPtvDocumento objDoc in ListaDoc)
                    {
                        objFE = new clsFacturacionElectronica();
                        // One client serves the whole pass, with a fresh clsFacturacionElectronica
                        // for each document.
                        objFE.funRecibir(ws, objDoc.DOC_USUARIO_MODIFICA.ToString(), objDoc.DOC_EMP_ID, objDoc.DOC_ID, objDoc.TER_IDENTIFICACION, objDoc.TER_RAZONSOCIAL, empresa);
                    }
            }
            catch (Exception ex)
            {
                // Any failure is logged and ends the pass; remaining documents wait for the next tick.
                string error = ex.Message;
                EventLog.WriteEntry(error, System.Diagnostics.EventLogEntryType.Error);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.AutoLog = false;
            this.ServiceName = "FERecibir";
        }
    }
}
