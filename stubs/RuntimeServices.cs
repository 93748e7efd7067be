// Stands in for Boo's runtime: the + of UnityScript.
namespace Boo.Lang.Runtime;

public static class RuntimeServices
{
    public static string op_Addition(string lhs, object rhs) => lhs + rhs;
}
