using VALRELIO.Contracts;

namespace VALRELIO.Model
{
	/// <summary>
	/// Returns a fixed object with constant values.
	/// </summary>
	public class TestService : ITestService
	{
		public TestObject GetTestObject()
		{
			return new TestObject() { Property1 = "Prop1", Property2 = 2 };
		}
	}
}
