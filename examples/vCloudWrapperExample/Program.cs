// Does the host agent's part: logs in to the vCloud server named on the command line, prints its
// vCenters and the organizations of the inventory, then logs out.
// Usage: vCloudWrapperExample SERVER[:PORT][/api/org/ORG] USER PASSWORD
using System;
using System.Collections.Generic;
using vCloudSDKWrapper;

if (args.Length < 3)
{
    Console.Error.WriteLine("usage: vCloudWrapperExample SERVER[:PORT][/api/org/ORG] USER PASSWORD");
    return 2;
}

var wrapper = new vCloudWrapper();
wrapper.Initialize("example", "vCloudWrapperExample", 1);
if (!wrapper.Login(args[0], args[1], args[2]))
{
    Console.Error.WriteLine("Login to {0} failed", args[0]);
    return 1;
}

Console.WriteLine("vCenters:");
foreach (SInventoryLib vCenter in wrapper.GetManagedHypervisorsInCloud() ?? new List<SInventoryLib>())
    Console.WriteLine("  {0}  {1}", vCenter.name, vCenter.href);

// The root gives the views; the Organizations view, passed back as the agent does, gives the orgs.
List<SInventoryLib> views = wrapper.BrowseInventory("\\", new SInventoryLib(), 0, 0);
SInventoryLib organizations = views[0];
Console.WriteLine("{0}:", organizations.name);
foreach (SInventoryLib org in wrapper.BrowseInventory("\\" + organizations.name, organizations, 0, 0) ?? new List<SInventoryLib>())
    Console.WriteLine("  {0}  {1}", org.name, org.href);

wrapper.Logout();
return 0;
