using System.ServiceModel;
using AltaVel.Integration.Models;

namespace AltaVel.Integration
{
    /// <summary>
    /// The contract's attribute and GetWebServiceVersion; the other operations stand in
    /// IAltaVelService.Operations.cs.
    /// </summary>
    [ServiceContract]
    public partial interface IAltaVelService
    {
        [OperationContract]
        string GetWebServiceVersion();

    }
}
