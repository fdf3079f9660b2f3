/*
 * Declares the WCF contract for a remote document-status query. It also defines a typed client
 * that passes each call's arguments straight to the channel that ClientBase builds from its
 * endpoint configuration.
 */
using System.ServiceModel;

namespace Comun.FElectronicaWS
{
    [ServiceContract]
    public interface ISvcQXElectronicBilling
    {
        [OperationContract]
        string GetDocumentStatus(string company, int documentId, string customerId, string customerName);
    }

    public class SvcQXElectronicBillingClient : ClientBase<ISvcQXElectronicBilling>, ISvcQXElectronicBilling
    {
        public string GetDocumentStatus(string company, int documentId, string customerId, string customerName)
        {
            return Channel.GetDocumentStatus(company, documentId, customerId, customerName);
        }
    }
}
