// Stand-in of Boo's runtime services (Boo.Lang.dll), which no registry serves: only the string
// joining that the scripts' on-screen texts call, as in "Destroyed: " + 5 + "/100".
namespace Boo.Lang.Runtime
{
  public static class RuntimeServices
  {
    public static string op_Addition(string lhs, object rhs)
    {
      return lhs + rhs;
    }
  }
}
