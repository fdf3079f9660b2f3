using System.ServiceProcess;

namespace FacturacionElectronica.Respuesta
{
    /// <summary>
    /// Entry point for the service host.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Punto de entrada principal de la aplicación.
        /// </summary>
        static void Main()
        {
            ServiceBase[] ServicesToRun;
            ServicesToRun = new ServiceBase[] 
            { 
                new FERecibir() 
            };
            // Blocks until the service control manager stops the service; it does not work as a
            // console run.
            ServiceBase.Run(ServicesToRun);
        }
    }
}
