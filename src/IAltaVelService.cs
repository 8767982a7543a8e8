using System.ServiceModel;
using AltaVel.Integration.Models;

namespace AltaVel.Integration
{
    /// <summary>
    /// Only GetWebServiceVersion is exposed as a WCF operation; the other public methods of
    /// AltaVelService are not part of this contract.
    /// </summary>
    [ServiceContract]
    public interface IAltaVelService
    {
        [OperationContract]
        string GetWebServiceVersion();

    }
}
