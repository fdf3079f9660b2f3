/*
 * Looks up the active routing entry of a given type and returns its IP address and web-service
 * fields. It returns null when no active row matches.
 */
using System.Configuration;
using Npgsql;

namespace GeneralLogica
{
    public class clsRuteo
    {
        public string RTO_DIRECCION_IP { get; set; }
        public string RTO_SWEB { get; set; }

        public static clsRuteo funSelectActivo(string rtoTipo, int rtoId)
        {
            using (NpgsqlConnection objConexion = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["FE"].ConnectionString))
            {
                objConexion.Open();
                // The row is chosen by type and the active flag alone. With several matches the
                // first row read wins, and without ORDER BY that order is not fixed.
                NpgsqlCommand objComando = new NpgsqlCommand("SELECT rto_direccion_ip, rto_sweb FROM ruteo WHERE rto_tipo = @tipo AND rto_activo", objConexion);
                objComando.Parameters.AddWithValue("tipo", rtoTipo);
                NpgsqlDataReader objLector = objComando.ExecuteReader();
                if (!objLector.Read()) return null;
                clsRuteo objRuteo = new clsRuteo();
                // GetString throws on a NULL column, so both columns of the matched row must hold
                // values.
                objRuteo.RTO_DIRECCION_IP = objLector.GetString(0);
                objRuteo.RTO_SWEB = objLector.GetString(1);
                return objRuteo;
            }
        }
    }
}
