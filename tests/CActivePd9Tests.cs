/*
 * Checks that CActivePd9's CoClass attribute names CActivePd9Class and that each of the 13
 * ICActivePd9 methods maps to a class method with the same name and DispId.
 */
using System.Reflection;
using System.Runtime.InteropServices;
using activepd9Lib;
using Xunit;

public class CActivePd9Tests
{
    [Fact]
    public void CoClassMembersKeepTheInterfacesDispIds()
    {
        var coClass = (CoClassAttribute)typeof(CActivePd9).GetCustomAttributes(typeof(CoClassAttribute), false)[0];
        Assert.Equal(typeof(CActivePd9Class), coClass.CoClass);

        InterfaceMapping map = typeof(CActivePd9Class).GetInterfaceMap(typeof(ICActivePd9));
        Assert.Equal(13, map.InterfaceMethods.Length);
        for (int i = 0; i < map.InterfaceMethods.Length; i++)
        {
            // Name and DispId are compared as one string, so a failure shows both sides. A missing
            // DispId attribute gives null, and reading Value then throws.
            Assert.Equal(map.InterfaceMethods[i].Name + " " + map.InterfaceMethods[i].GetCustomAttribute<DispIdAttribute>().Value,
                map.TargetMethods[i].Name + " " + map.TargetMethods[i].GetCustomAttribute<DispIdAttribute>().Value);
        }
    }
}
