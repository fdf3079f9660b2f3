/*
 * Asks the remote billing service for a document's status. It then writes the mapped numeric state
 * and the modifying user onto that document's row in the FE database.
 */
using System;
using System.Configuration;
using Comun.FElectronicaWS;
using Npgsql;

namespace FacturacionElectronica
{
    public class clsFacturacionElectronica
    {
        public void funRecibir(SvcQXElectronicBillingClient ws, string usuario, int empId, int docId, string terIdentificacion, string terRazonSocial, string empresa)
        {
            string respuesta = ws.GetDocumentStatus(empresa, docId, terIdentificacion, terRazonSocial);
            // Only the exact, case-sensitive strings ACCEPTED and REJECTED are recognised, giving
            // 9 and 10. Any other reply, null included, gives 8, so the row is updated every time.
            int estadoFE = respuesta == "ACCEPTED" ? 9 : respuesta == "REJECTED" ? 10 : 8;
            using (NpgsqlConnection objConexion = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["FE"].ConnectionString))
            {
                objConexion.Open();
                NpgsqlCommand objComando = new NpgsqlCommand("UPDATE ptv_documento SET doc_estado_fe = @estado, doc_usuario_modifica = @usuario WHERE doc_emp_id = @emp AND doc_id = @doc", objConexion);
                objComando.Parameters.AddWithValue("estado", estadoFE);
                // A non-numeric usuario makes Convert.ToInt32 throw after the service call but
                // before the update. A null usuario converts to 0.
                objComando.Parameters.AddWithValue("usuario", Convert.ToInt32(usuario));
                objComando.Parameters.AddWithValue("emp", empId);
                objComando.Parameters.AddWithValue("doc", docId);
                objComando.ExecuteNonQuery();
            }
        }
    }
}
