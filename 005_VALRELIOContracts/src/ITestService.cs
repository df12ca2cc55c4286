/*
 * Supplies callers with a TestObject through a single method.
 */
namespace VALRELIO.Contracts
{
    public interface ITestService
    {
        TestObject GetTestObject();
    }
}
