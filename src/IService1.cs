/*
 * Declares a WCF contract with two operations: GetData takes an int, and GetDataUsingDataContract
 * takes and returns a CompositeType.
 */
using System.ServiceModel;

namespace NorleLin
{
    [ServiceContract]
    public interface IService1
    {
        [OperationContract]
        string GetData(int value);

        [OperationContract]
        CompositeType GetDataUsingDataContract(CompositeType composite);
      
    }
}
