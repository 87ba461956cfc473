/*
 * Runs each job against the in-memory objects of FpcStandIn, building a fresh object tree in every
 * test so that no state carries over. Most results are read in one of two ways. Keys are read
 * through an IFPCItemInternal cast and the collection's enumerator. Settings are read through an
 * Export, whose Item element holds one child element per recorded Set or Add call, named after the
 * call with one attribute per parameter, then one nested Item per child. Save and Refresh are
 * checked by saving, changing and refreshing, since Refresh puts back the children and settings
 * copied at the last Save or at creation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml;
using FPCLib;
using Stubs;
using Xunit;

namespace FPCLib.Tests
{
    /// <summary>One test a job, calling FPCLib's interfaces as a caller does, on the stand-in.</summary>
    public class JobTests
    {
        /// <summary>
        /// Works on any object FpcStandIn hands out, since its proxies accept a cast to every
        /// FPCLib interface.
        /// </summary>
        private static string Key(object item) => ((IFPCItemInternal)item).ObjectKey;

        /// <summary>
        /// Keys come back in enumerator order, which is the order the children were added or
        /// imported.
        /// </summary>
        private static string[] Keys(IEnumerable items) => items.Cast<object>().Select(Key).ToArray();

        /// <summary>The object's exported item, where its settings and children are written.</summary>
        private static XmlElement Exported(object persist)
        {
            var document = new XmlDocument();
            ((IFPCPersist)persist).Export(document, 0);
            // Only the object's own Item element is returned; the export root above it holds just
            // ItemType, OptionalData and Comment.
            return document.DocumentElement["Item"];
        }

        [Fact]
        public void PolicyCollection()
        {
            FPCPolicies policies = FpcStandIn.Create<FPCPolicies>("Policies");
            policies.Add("Branch");
            policies.Add("Lab");

            Assert.Equal("Lab", Key(policies.Item("Lab")));
            // Item(1) is 1-based: index 1 picks the first child, Branch. Item(0) finds nothing and
            // throws COMException.
            Assert.Equal("Branch", Key(policies.Item(1)));
            policies.Remove("Branch");
            Assert.Equal(new[] { "Lab" }, Keys(policies));

            // This Save copies the children as [Lab], so removing Lab and then refreshing restores
            // that copy.
            policies.Save();
            policies.Remove("Lab");
            policies.Refresh();
            Assert.Equal(new[] { "Lab" }, Keys(policies));
        }

        [Fact]
        public void NonWindowsUsers()
        {
            FPCNonWindowsUsers users = FpcStandIn.Create<FPCNonWindowsUsers>("Users");
            users.Add("ann", "radius");
            users.Add("ann", "ldap");
            users.Add("bob", "radius");
            // AddEveryoneUserOfNamespace has only the Namespace string, so that string becomes the
            // new child's key and the child has no namespace. That is why "ldap" shows up among
            // the keys.
            users.AddEveryoneUserOfNamespace("ldap");

            // With the namespace given, the lookup picks the second "ann"; without it, the first
            // "ann" would match.
            Assert.Equal("ann", Key(users.Item("ann", "ldap")));
            Assert.Equal(new[] { "ann", "ann", "bob", "ldap" }, Keys(users));
            users.Remove("ann", "ldap");
            Assert.Equal("ann", Key(users.Item("ann", "radius")));
            // Only ann in radius is left, so asking for ann in ldap finds nothing and throws.
            Assert.Throws<COMException>(() => users.Item("ann", "ldap"));
            // The removal matches key "ldap" with no namespace, which is the entry
            // AddEveryoneUserOfNamespace made.
            users.RemoveEveryoneUserOfNamespace("ldap");
            Assert.Equal(new[] { "ann", "bob" }, Keys(users));
            users.RemoveAll();
            Assert.Empty(Keys(users));
        }

        [Fact]
        public void PathMappings()
        {
            FPCPathMappings mappings = FpcStandIn.Create<FPCPathMappings>("Mappings");
            // The first string becomes the key; the remaining arguments are stored as the child's
            // Add record, with bools written as "True" or "False".
            mappings.Add("/public", true, "");
            mappings.Add("/intranet", false, "/extranet");

            // The collection has no settings of its own, so its child elements are just the two
            // mapping Items, in the order they were added.
            XmlElement added = Exported(mappings);
            Assert.Equal("True", added.ChildNodes.OfType<XmlElement>().First()["Add"].GetAttribute("SameAsInternal"));
            Assert.Equal("/extranet", added.ChildNodes.OfType<XmlElement>().Last()["Add"].GetAttribute("ExternalPath"));
            FPCPathMapping mapping = mappings.Item("/intranet");
            Assert.Equal("/intranet", Key(mapping));
            mappings.Remove("/public");
            Assert.Equal(new[] { "/intranet" }, Keys(mappings));

            // A mapping's own Save and Refresh act on that mapping, not on its collection.
            mapping.Save();
            mapping.Refresh();
            Assert.Equal(new[] { "/intranet" }, Keys(mappings));
            // mappings was last saved by Create while it was empty, and Add saves only the new
            // child, so this refresh drops both mappings.
            mappings.Refresh();
            Assert.Empty(Keys(mappings));
        }

        [Fact]
        public void PoliciesInTemplate()
        {
            // Extra arguments to Create become children of the type that Item returns, and Create
            // saves them.
            FPCPoliciesInTemplate template = FpcStandIn.Create<FPCPoliciesInTemplate>("Template", "Default", "Strict");

            Assert.Equal("Strict", Key(template.Item("Strict")));
            Assert.Equal("Default", Key(template.Item(1)));
            Assert.Equal(new[] { "Default", "Strict" }, Keys(template));
            var error = Assert.Throws<COMException>(() => template.Item("Open"));
            // This is the code Find raises for any missing index or key.
            Assert.Equal(unchecked((int)0x80070002), error.ErrorCode);
        }

        [Fact]
        public void LocalDomainTable()
        {
            IFPCLDT ldt = FpcStandIn.Create<IFPCLDT>("LDT");
            ldt.Add("corp.example");
            ldt.Add("lab.example");

            Assert.Equal("lab.example", Key(ldt.Item("lab.example")));
            // Remove by key takes out the first match; lab.example stays.
            ldt.Remove("corp.example");
            Assert.Equal(new[] { "lab.example" }, Keys(ldt));
        }

        [Fact]
        public void VendorParametersSets()
        {
            IFPCVendorParametersSets sets = FpcStandIn.Create<IFPCVendorParametersSets>("Vendor");
            sets.Add("{plain}");
            // The first Add omits Encrypted, yet its default is still recorded, and the assert
            // below reads it as "False".
            sets.Add("{secret}", Encrypted: true);

            // Exporting a single set from Item gives that set's own Item element, whose Add child
            // holds every Add argument except the key.
            Assert.Equal("False", Exported(sets.Item("{plain}"))["Add"].GetAttribute("Encrypted"));
            Assert.Equal("True", Exported(sets.Item("{secret}"))["Add"].GetAttribute("Encrypted"));
            sets.Remove("{plain}");
            Assert.Equal(new[] { "{secret}" }, Keys(sets));
            sets.Save();
            sets.Remove("{secret}");
            sets.Refresh();
            Assert.Equal(new[] { "{secret}" }, Keys(sets));
        }

        [Fact]
        public void Persistence()
        {
            // Create saves both trees; the file will hold Source's Item with a.example and
            // b.example as nested Items.
            IFPCLDT source = FpcStandIn.Create<IFPCLDT>("Source", "a.example", "b.example");
            IFPCLDT target = FpcStandIn.Create<IFPCLDT>("Target", "c.example");
            string file = Path.GetTempFileName();
            try
            {
                source.ExportToFile(file, 0);
                // Without CleanCollections, the file's children are appended after the target's
                // own c.example, and the target keeps its key Target.
                target.ImportFromFile(file, 0);
                Assert.Equal(new[] { "c.example", "a.example", "b.example" }, Keys(target));
                // CleanCollections clears the target's children first, so only the imported two
                // remain.
                target.ImportFromFile(file, 0, CleanCollections: true);
                Assert.Equal(new[] { "a.example", "b.example" }, Keys(target));
            }
            finally
            {
                File.Delete(file);
            }

            var document = new XmlDocument();
            source.Export(document, 0, Comment: "nightly");
            IFPCLDT copy = FpcStandIn.Create<IFPCLDT>("Copy");
            copy.Import(document, 0);
            Assert.Equal(new[] { "a.example", "b.example" }, Keys(copy));
            Assert.True(copy.CanImport(document));
            Assert.False(copy.CanImport(new XmlDocument { InnerXml = "<Settings />" }));
            copy.LoadDocProperties(document, out string itemType, out int optionalData, out string comment);
            Assert.Equal("nightly", comment);
            // Export clears the document before writing, so reusing it is allowed. The omitted
            // Comment is sent as the default text "0", which LoadDocProperties reads back.
            source.Export(document, 0);
            copy.LoadDocProperties(document, out itemType, out optionalData, out comment);
            Assert.Equal("0", comment);

            FPCPolicies policies = FpcStandIn.Create<FPCPolicies>("Policies");
            // ImportAsNew turns the exported Source item itself into a new child of policies and
            // hands back its key through the out parameter.
            policies.ImportAsNew(document, 0, pbstrNewItemKey: out string newKey);
            Assert.Equal("Source", newKey);
            Assert.Equal(new[] { "Source" }, Keys(policies));
        }

        [Fact]
        public void Progress()
        {
            FPCPersist persist = FpcStandIn.Create<FPCPersist>("Persist");
            var received = new List<int>();
            IFPCPersistSink_ProgressEventHandler handler = received.Add;

            // Every Export raises Progress with 0 before the work and 100 after it. The second
            // export runs after the handler is removed, so exactly [0, 100] arrives.
            persist.Progress += handler;
            persist.Export(new XmlDocument(), 0);
            persist.Progress -= handler;
            persist.Export(new XmlDocument(), 0);

            Assert.Equal(new[] { 0, 100 }, received);
        }

        [Fact]
        public void PolicyRule()
        {
            IFPCPolicyRule rule = FpcStandIn.Create<IFPCPolicyRule>("Allow web");
            // Each Set call becomes an element named after the method, with one attribute per
            // parameter name.
            rule.SetSchedule("Weekends");
            rule.SetAppliesAlways();
            rule.SetLimitSourcePortRange(1024, 65535);

            XmlElement item = Exported(rule);
            Assert.Equal("Weekends", item["SetSchedule"].GetAttribute("ScheduleName"));
            // SetAppliesAlways takes no arguments, so its element has no attributes and only its
            // presence can be checked.
            Assert.NotNull(item["SetAppliesAlways"]);
            // Numbers are written in invariant culture, so 1024 stays "1024".
            Assert.Equal("1024", item["SetLimitSourcePortRange"].GetAttribute("PortLow"));
            Assert.Equal("65535", item["SetLimitSourcePortRange"].GetAttribute("PortHi"));
        }

        [Fact]
        public void Vpn()
        {
            IFPCVpnConfiguration vpn = FpcStandIn.Create<IFPCVpnConfiguration>("VPN");
            vpn.SetDNSConfiguration(false, "dns1.corp.example", "dns2.corp.example");
            vpn.SetWINSConfiguration(true);
            vpn.SetNetworkToObtainDHCP("Internal");

            XmlElement item = Exported(vpn);
            Assert.Equal("dns2.corp.example", item["SetDNSConfiguration"].GetAttribute("newBackupName"));
            Assert.Equal("True", item["SetWINSConfiguration"].GetAttribute("ObtainFromDHCP"));
            // The omitted newPrimaryName is recorded from its default as "0".
            Assert.Equal("0", item["SetWINSConfiguration"].GetAttribute("newPrimaryName"));
            Assert.Equal("Internal", item["SetNetworkToObtainDHCP"].GetAttribute("NetworkName"));

            // All five casts reach the one node behind vpn, so each Save and Refresh copies and
            // restores the same settings.
            var settings = new (string Name, Action Save, Action Refresh)[]
            {
                ("Network", () => ((IFPCVpnNetworkConfiguration)vpn).Save(), () => ((IFPCVpnNetworkConfiguration)vpn).Refresh()),
                ("IPSec", () => ((IFPCVpnNetworkIPSecSettings)vpn).Save(), () => ((IFPCVpnNetworkIPSecSettings)vpn).Refresh()),
                ("L2tpPptp", () => ((IFPCVpnNetworkL2tpPptpSettings)vpn).Save(), () => ((IFPCVpnNetworkL2tpPptpSettings)vpn).Refresh()),
                ("PPP", () => ((IFPCVpnPPPSettings)vpn).Save(), () => ((IFPCVpnPPPSettings)vpn).Refresh()),
                ("Quarantine", () => ((IFPCVpnQuarantineSettings)vpn).Save(), () => ((IFPCVpnQuarantineSettings)vpn).Refresh()),
            };
            // In each round the network name is saved, overwritten with Unsaved, and then expected
            // back after Refresh; in the first round that name is Network.
            foreach (var setting in settings)
            {
                vpn.SetNetworkToObtainDHCP(setting.Name);
                setting.Save();
                vpn.SetNetworkToObtainDHCP("Unsaved");
                setting.Refresh();
                Assert.Equal(setting.Name, Exported(vpn)["SetNetworkToObtainDHCP"].GetAttribute("NetworkName"));
            }
        }

        [Fact]
        public void WebBrowserClient()
        {
            IFPCWebBrowserClientConfig browser = FpcStandIn.Create<IFPCWebBrowserClientConfig>("Browser");

            browser.SetBrowserConfigScript((FpcBrowserConfigScriptFlag)1, "proxy.pac");
            XmlElement script = Exported(browser)["SetBrowserConfigScript"];
            Assert.Equal("1", script.GetAttribute("Flag"));
            Assert.Equal("proxy.pac", script.GetAttribute("Script"));
            // A second call replaces the whole SetBrowserConfigScript record, so proxy.pac from
            // the first call is gone and the omitted Script is written empty.
            browser.SetBrowserConfigScript((FpcBrowserConfigScriptFlag)2);
            Assert.Equal("", Exported(browser)["SetBrowserConfigScript"].GetAttribute("Script"));
        }

        [Fact]
        public void InternalItem()
        {
            FPCPolicies policies = FpcStandIn.Create<FPCPolicies>("Policies", "Branch");
            var item = (IFPCItemInternal)policies;

            Assert.Equal("Policies", item.ObjectKey);
            // A node's GUID is fixed when the node is made, so two reads agree, while every node
            // gets a different one.
            Assert.Equal(item.ObjectGUID, item.ObjectGUID);
            // The stub matches only the key argument; the status and the type name are not
            // checked.
            IFPCItemInternal branch = item.FindItem(ComObjStatus.objRefreshing, "Branch", "FPCPolicy");
            Assert.Equal("Branch", branch.ObjectKey);
            Assert.NotEqual(item.ObjectGUID, branch.ObjectGUID);
            Assert.Equal("Policies", branch.ParentObject.ObjectKey);

            policies.Add("Lab");
            // ObjectSave and ObjectRefresh act as Save and Refresh on policies, so the refresh
            // brings back Lab, which was removed after the save.
            item.ObjectSave();
            policies.Remove("Lab");
            item.ObjectRefresh();
            Assert.Equal(new[] { "Branch", "Lab" }, Keys(policies));
        }
    }
}
