// Stand-in for the Boo runtime, which NuGet does not serve: the members the scripts call, on any numbers.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static bool ToBool(object value) => System.Convert.ToBoolean(value);

		public static object InvokeBinaryOperator(string operatorName, object lhs, object rhs)
		{
			double a = System.Convert.ToDouble(lhs), b = System.Convert.ToDouble(rhs);
			return operatorName == "op_LessThan" ? a < b : a - b;
		}
	}
}
