// Stand-in for the firewall server's COM administration objects. This is not the server: the server
// is a host program that needs Windows and COM, which this machine does not have, so it is not
// rebuilt here. This plain stand-in serves FPCLib's interfaces in memory, so that a caller's calls
// run through the library on this machine.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Xml;
using FPCLib;

namespace Stubs
{
    public static class FpcStandIn
    {
        /// <summary>
        /// An object that serves the FPCLib interface T, keyed by key, holding one child per item of
        /// the type that T's Item returns.
        /// </summary>
        public static T Create<T>(string key, params string[] items)
        {
            var node = new Node(typeof(T), key, null, null);
            foreach (string item in items)
            {
                node.Children.Add(new Node(Node.ItemType(typeof(T)), item, null, node));
            }
            node.Save();
            return (T)node.GetTransparentProxy();
        }

        /// <summary>
        /// One object of the server: it answers calls on any FPCLib interface by member name, as
        /// QueryInterface lets a caller reach every interface of a COM object.
        /// </summary>
        private sealed class Node : RealProxy, IRemotingTypeInfo
        {
            private const string ExportElement = "FpcExport";

            private readonly Type type;
            private readonly Node parent;
            private readonly string guid = Guid.NewGuid().ToString("B").ToUpperInvariant();
            private readonly string key;
            private readonly string ns;
            private Dictionary<string, Dictionary<string, string>> settings = new Dictionary<string, Dictionary<string, string>>();
            private Dictionary<string, Dictionary<string, string>> savedSettings;
            private List<Node> savedChildren;
            private IFPCPersistSink_ProgressEventHandler progress;

            public List<Node> Children = new List<Node>();

            public Node(Type type, string key, string ns, Node parent) : base(type)
            {
                this.type = type;
                this.key = key;
                this.ns = ns;
                this.parent = parent;
            }

            public string TypeName
            {
                get { return type.FullName; }
                set { }
            }

            public bool CanCastTo(Type fromType, object o)
            {
                // Here any interface declared in FPCLib's assembly is accepted, whatever this
                // node's type. QueryInterface on a COM object yields only the interfaces that
                // object implements, so casting one node to unrelated interfaces succeeds only in
                // this stub.
                return fromType.IsAssignableFrom(type) || fromType.Assembly == typeof(IFPCPersist).Assembly;
            }

            /// <summary>The type that Item returns on t or on one of its base interfaces.</summary>
            public static Type ItemType(Type t)
            {
                return new[] { t }.Concat(t.GetInterfaces()).Select(i => i.GetMethod("Item")).FirstOrDefault(m => m != null)?.ReturnType;
            }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                object[] args = call.Args;
                try
                {
                    object result = Call((MethodInfo)call.MethodBase, args);
                    return new ReturnMessage(result, args, args.Length, call.LogicalCallContext, call);
                }
                catch (Exception e)
                {
                    return new ReturnMessage(e, call);
                }
            }

            private object Call(MethodInfo method, object[] args)
            {
                // IFPCItemInternal's ObjectSave, ObjectExport, ... act as Save, Export, ...
                string name = method.Name.StartsWith("Object") ? method.Name.Substring(6) : method.Name;
                // A Set call here only records its arguments as strings under the method's name,
                // replacing any earlier call of that method. It checks no value and changes
                // nothing else, whereas a server object applies such calls to its configuration.
                if (name.StartsWith("Set"))
                {
                    settings[name] = Arguments(method, args);
                    return null;
                }
                switch (name)
                {
                    case "Add":
                    case "AddEveryoneUserOfNamespace":
                        return Add(method, args).GetTransparentProxy();
                    case "Item":
                        return Find(method, args).GetTransparentProxy();
                    case "Remove":
                        Children.Remove(Find(method, args));
                        return null;
                    case "RemoveEveryoneUserOfNamespace":
                        Children.Remove(Find(args[0], c => c.key == (string)args[0] && c.ns == null));
                        return null;
                    case "RemoveAll":
                        Children.Clear();
                        return null;
                    case "GetEnumerator":
                        return Children.Select(c => c.GetTransparentProxy()).ToList().GetEnumerator();
                    // Save and Refresh here ignore fResetRequiredServices and fReloadConfiguration
                    // and only copy settings and children to and from memory. The server instead
                    // writes its configuration to its store and can restart services.
                    case "Save":
                        Save();
                        return null;
                    case "Refresh":
                        Refresh();
                        return null;
                    // The EncryptionPassword in args[2] is ignored here, so nothing in the export
                    // is encrypted. The server uses that password to protect confidential values.
                    case "Export":
                        Transfer(() => Export((XmlDocument)args[0], (int)args[1], (string)args[3]));
                        return null;
                    case "ExportToFile":
                        Transfer(() =>
                        {
                            var document = new XmlDocument();
                            Export(document, (int)args[1], (string)args[3]);
                            document.Save((string)args[0]);
                        });
                        return null;
                    case "Import":
                        Transfer(() => Import((XmlDocument)args[0], (bool)args[3]));
                        return null;
                    case "ImportFromFile":
                        Transfer(() =>
                        {
                            var document = new XmlDocument();
                            document.Load((string)args[0]);
                            Import(document, (bool)args[3]);
                        });
                        return null;
                    case "ImportAsNew":
                        Transfer(() =>
                        {
                            XmlElement item = ((XmlDocument)args[0]).DocumentElement["Item"];
                            Node child = Read(item);
                            Children.Add(child);
                            args[6] = child.key;
                        });
                        return null;
                    case "CanImport":
                        return ((XmlDocument)args[0]).DocumentElement?.Name == ExportElement;
                    case "LoadDocProperties":
                        XmlElement root = ((XmlDocument)args[0]).DocumentElement;
                        args[1] = root.GetAttribute("ItemType");
                        args[2] = int.Parse(root.GetAttribute("OptionalData"), CultureInfo.InvariantCulture);
                        args[3] = root.GetAttribute("Comment");
                        return null;
                    case "get_ObjectKey":
                        return key;
                    case "get_ObjectGUID":
                        return guid;
                    case "get_ParentObject":
                        return parent?.GetTransparentProxy();
                    case "FindItem":
                        return Children.FirstOrDefault(c => c.key == (string)args[1])?.GetTransparentProxy();
                    case "add_Progress":
                        progress += (IFPCPersistSink_ProgressEventHandler)args[0];
                        return null;
                    case "remove_Progress":
                        progress -= (IFPCPersistSink_ProgressEventHandler)args[0];
                        return null;
                }
                // Members not listed above, such as WaitForChanges, GetServiceRestartMask and
                // GetDirtyFeatureMask, throw NotSupportedException in this stub, while the
                // server's objects implement them.
                throw new NotSupportedException($"The stand-in does not serve {method.DeclaringType.Name}.{method.Name}.");
            }

            private static Dictionary<string, string> Arguments(MethodInfo method, object[] args)
            {
                return method.GetParameters().ToDictionary(p => p.Name, p => Convert.ToString(args[p.Position], CultureInfo.InvariantCulture));
            }

            /// <summary>
            /// A new child keyed by the first string argument; a Namespace argument beside it is the
            /// child's namespace, and the other arguments are kept as its Add setting.
            /// </summary>
            private Node Add(MethodInfo method, object[] args)
            {
                Dictionary<string, string> given = Arguments(method, args);
                string keyName = method.GetParameters().First(p => p.ParameterType == typeof(string)).Name;
                string childKey = given[keyName];
                given.Remove(keyName);
                given.TryGetValue("Namespace", out string childNs);
                given.Remove("Namespace");
                var child = new Node(method.ReturnType, childKey, childNs, this);
                if (given.Count > 0)
                {
                    child.settings["Add"] = given;
                }
                child.Save();
                Children.Add(child);
                return child;
            }

            /// <summary>
            /// Item and Remove: the child at a 1-based index, or with the key and, where given, the
            /// namespace.
            /// </summary>
            private Node Find(MethodInfo method, object[] args)
            {
                ParameterInfo[] parameters = method.GetParameters();
                string childNs = args.Length > 1 && !Equals(args[1], parameters[1].DefaultValue) ? (string)args[1] : null;
                return Find(args[0], c => c.key == args[0] as string && (childNs == null || c.ns == childNs));
            }

            private Node Find(object v, Func<Node, bool> match)
            {
                Node found = v is int index ? Children.ElementAtOrDefault(index - 1) : Children.FirstOrDefault(match);
                return found ?? throw new COMException($"{type.Name} {key} holds no item {v}.", unchecked((int)0x80070002));
            }

            public void Save()
            {
                savedSettings = new Dictionary<string, Dictionary<string, string>>(settings);
                savedChildren = new List<Node>(Children);
                Children.ForEach(c => c.Save());
            }

            private void Refresh()
            {
                settings = new Dictionary<string, Dictionary<string, string>>(savedSettings);
                Children = new List<Node>(savedChildren);
                Children.ForEach(c => c.Refresh());
            }

            private void Transfer(Action work)
            {
                progress?.Invoke(0);
                work();
                progress?.Invoke(100);
            }

            private void Export(XmlDocument document, int optionalData, string comment)
            {
                document.RemoveAll();
                XmlElement root = document.CreateElement(ExportElement);
                root.SetAttribute("ItemType", type.Name);
                root.SetAttribute("OptionalData", optionalData.ToString(CultureInfo.InvariantCulture));
                root.SetAttribute("Comment", comment);
                root.AppendChild(Write(document));
                document.AppendChild(root);
            }

            private XmlElement Write(XmlDocument document)
            {
                XmlElement item = document.CreateElement("Item");
                item.SetAttribute("Key", key);
                if (ns != null)
                {
                    item.SetAttribute("Namespace", ns);
                }
                foreach (KeyValuePair<string, Dictionary<string, string>> setting in settings)
                {
                    XmlElement element = document.CreateElement(setting.Key);
                    foreach (KeyValuePair<string, string> argument in setting.Value)
                    {
                        element.SetAttribute(argument.Key, argument.Value);
                    }
                    item.AppendChild(element);
                }
                Children.ForEach(c => item.AppendChild(c.Write(document)));
                return item;
            }

            private void Import(XmlDocument document, bool cleanCollections)
            {
                if (cleanCollections)
                {
                    Children.Clear();
                }
                Load(document.DocumentElement["Item"]);
            }

            /// <summary>A new, saved child from an exported item.</summary>
            private Node Read(XmlElement item)
            {
                var child = new Node(ItemType(type) ?? type, item.GetAttribute("Key"), item.HasAttribute("Namespace") ? item.GetAttribute("Namespace") : null, this);
                child.Load(item);
                child.Save();
                return child;
            }

            /// <summary>Takes an exported item's settings and adds its children.</summary>
            private void Load(XmlElement item)
            {
                foreach (XmlElement element in item.ChildNodes.OfType<XmlElement>())
                {
                    if (element.Name == "Item")
                    {
                        Children.Add(Read(element));
                    }
                    else
                    {
                        settings[element.Name] = element.Attributes.Cast<XmlAttribute>().ToDictionary(a => a.Name, a => a.Value);
                    }
                }
            }
        }
    }
}
