using System;
using System.IO;
using System.Runtime.InteropServices;
using FPCLib;
using Stubs;

// On a server these objects come from its COM objects; here they come from the stand-in in stubs/.
IFPCLDT ldt = FpcStandIn.Create<IFPCLDT>("Local Domain Table");
ldt.Add("corp.example");
ldt.Add("lab.example");
ldt.Remove("lab.example");
ldt.Save();
foreach (FPCLDTEntry entry in ldt)
{
    Console.WriteLine("Domain: " + ((IFPCItemInternal)entry).ObjectKey);
}

FPCPolicies policies = FpcStandIn.Create<FPCPolicies>("Policies", "Branch offices");
policies.Progress += percentage => Console.WriteLine($"Progress: {percentage}%");
string file = Path.Combine(Path.GetTempPath(), "fpclib-example-policies.xml");
policies.ExportToFile(file, 0, Comment: "Exported by the FPCLib example");
Console.WriteLine(File.ReadAllText(file));

try
{
    policies.Item("Head office");
}
catch (COMException e)
{
    Console.WriteLine($"Not found (0x{e.ErrorCode:X8}): {e.Message}");
}
