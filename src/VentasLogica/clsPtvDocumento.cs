/*
 * Reads documents from the FE database by their electronic-invoicing state. Each row becomes a
 * clsPtvDocumento carrying the document, company, modifying-user and customer fields that
 * funRecibir takes as inputs for its status query and update.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using Npgsql;

namespace VentasLogica
{
    public class clsPtvDocumento
    {
        public int DOC_ID { get; set; }
        public int DOC_EMP_ID { get; set; }
        public int DOC_USUARIO_MODIFICA { get; set; }
        public string TER_IDENTIFICACION { get; set; }
        public string TER_RAZONSOCIAL { get; set; }

        /// <summary>
        /// Only estadoFE filters the rows. The result is a new list, empty rather than null when
        /// nothing matches, in whatever order the database returns.
        /// </summary>
        public static List<clsPtvDocumento> funSelectFE(string fechaDesde, string fechaHasta, string numero, string terIdentificacion, string usuario, int empId, int estadoFE, int docId)
        {
            List<clsPtvDocumento> ListaDoc = new List<clsPtvDocumento>();
            using (NpgsqlConnection objConexion = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["FE"].ConnectionString))
            {
                objConexion.Open();
                NpgsqlCommand objComando = new NpgsqlCommand("SELECT doc_id, doc_emp_id, doc_usuario_modifica, ter_identificacion, ter_razonsocial FROM ptv_documento WHERE doc_estado_fe = @estado", objConexion);
                objComando.Parameters.AddWithValue("estado", estadoFE);
                NpgsqlDataReader objLector = objComando.ExecuteReader();
                while (objLector.Read())
                {
                    clsPtvDocumento objDoc = new clsPtvDocumento();
                    // GetInt32 throws on NULL, so one row with a null id or user aborts the whole
                    // read.
                    objDoc.DOC_ID = objLector.GetInt32(0);
                    objDoc.DOC_EMP_ID = objLector.GetInt32(1);
                    objDoc.DOC_USUARIO_MODIFICA = objLector.GetInt32(2);
                    // Convert.ToString accepts the raw value, so a NULL customer field becomes an
                    // empty string instead of throwing.
                    objDoc.TER_IDENTIFICACION = Convert.ToString(objLector[3]);
                    objDoc.TER_RAZONSOCIAL = Convert.ToString(objLector[4]);
                    ListaDoc.Add(objDoc);
                }
            }
            return ListaDoc;
        }
    }
}
