// Stand-in for the outside e-invoicing web service: hosts it on basic HTTP at the URL given.
using System.ServiceModel;
using System.Threading;
using Comun.FElectronicaWS;

class SvcQXElectronicBilling : ISvcQXElectronicBilling
{
    public string GetDocumentStatus(string company, int documentId, string customerId, string customerName)
    {
        return string.IsNullOrEmpty(customerId) ? "REJECTED" : "ACCEPTED";
    }

    static void Main(string[] args)
    {
        ServiceHost host = new ServiceHost(typeof(SvcQXElectronicBilling));
        host.AddServiceEndpoint(typeof(ISvcQXElectronicBilling), new BasicHttpBinding(), args[0]);
        host.Open();
        Thread.Sleep(Timeout.Infinite);
    }
}
