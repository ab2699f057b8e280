// Stand-in for the client framework (Ixlevik.RpFramework.Client and the client base classes that
// the client library derives from). Its transaction context creates the client objects and keeps
// their values. It also stands for the connection to the server (optionally to one session of the
// host): it keeps one server-side object of the same class name per client object, sets that
// object's properties and lists as the client sets them, reads them back before each access, and
// answers a request by calling the object's own remote-method table. Written from the callers;
// only the members that they use.
extern alias server;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using Ixlevik.RpFramework.Metaschema;
using Server = server::Ixlevik.RpFramework.Server.Core;

namespace Ixlevik.RpFramework.Client
{
    /// <summary>
    /// Keeps client objects by Guid in a transaction context and pairs each, on first use, with a
    /// server-side object of the same class name found in the loaded assemblies, or, on a session,
    /// with that session's data object for session-specific data. Setting a property writes it by
    /// reflection to the matching public property or field of that object, and prefetching reads
    /// properties and lists back. List edits change the server list and then refetch. Requests run
    /// through the object's remote-method table, keyed by name plus in_/out_ argument types, and
    /// the values or unwrapped error go to the callback, where WaitOne rethrows it.
    /// </summary>
    public enum eArgumentDirection { kDirInput, kDirOutput }

    /// <summary>Receives the return values of a request, or the error that the server raised.</summary>
    public delegate void ArgumentsCallback(object[] i_returnValues, Exception i_error);

    /// <summary>A call of a remote method: its name and its arguments.</summary>
    public class Request
    {
        public readonly ClientObjectBase Target;
        public readonly string Method;
        public readonly bool Sync;
        public ArgumentsCallback Callback;
        public readonly List<object> Inputs = new List<object>();
        private readonly List<string> m_signature = new List<string>();

        public Request(ClientObjectBase target, string method, bool sync)
        {
            Target = target;
            Method = method;
            Sync = sync;
        }

        public void AddArg(object value, Type type, eArgumentDirection direction)
        {
            string typeName = type == typeof(string) ? "string" : type == typeof(bool) ? "bool" : type == typeof(long) ? "long" : type.Name;
            m_signature.Add((direction == eArgumentDirection.kDirInput ? "in_" : "out_") + typeName);
            if (direction == eArgumentDirection.kDirInput)
                Inputs.Add(value);
        }

        /// <summary>The remote method's fingerprint, as the server's method tables key it.</summary>
        public string Fingerprint { get { return Method + string.Concat(m_signature.Select(s => "/" + s)); } }
    }

    /// <summary>Waits for the answer of a blocking request.</summary>
    public class GenericCallback
    {
        private readonly ManualResetEvent m_done = new ManualResetEvent(false);
        private object[] m_returnValues = new object[0];
        private Exception m_error;

        public GenericCallback(ITransactionContext context) { }

        public ArgumentsCallback Callback
        {
            get
            {
                return (values, error) =>
                {
                    m_returnValues = values ?? new object[0];
                    m_error = error;
                    m_done.Set();
                };
            }
        }

        /// <summary>Waits for the answer; the server's error is raised here.</summary>
        public void WaitOne()
        {
            m_done.WaitOne();
            if (m_error != null)
                throw m_error;
        }

        public object this[int index] { get { return m_returnValues[index]; } }

        public T GetArg<T>(int index) { return (T)m_returnValues[index]; }
    }

    public interface ITransactionContext
    {
        object CreateNewObject(Type type);
        object CreateOrGetObject(Type type, Guid objectId);
        void QueueRequest(Request request, bool flush);
    }

    /// <summary>
    /// The transaction context: it keeps the client objects by id and, standing for the server
    /// connection, one server-side object of the same class name per client object. On a session,
    /// the session-data objects are that session's own.
    /// </summary>
    public class TransactionContext : ITransactionContext
    {
        private readonly Dictionary<Guid, ClientObjectBase> m_objects = new Dictionary<Guid, ClientObjectBase>();
        private readonly Dictionary<ClientObjectBase, Server.ServerObjectBase> m_serverObjects = new Dictionary<ClientObjectBase, Server.ServerObjectBase>();
        private readonly Dictionary<Server.ServerObjectBase, ClientObjectBase> m_clientObjects = new Dictionary<Server.ServerObjectBase, ClientObjectBase>();
        private readonly server::Ixlevik.Valdelin.StackManager.SessionBase m_session;

        public TransactionContext() { }

        /// <summary>A context on one session of the host.</summary>
        public TransactionContext(server::Ixlevik.Valdelin.StackManager.SessionBase session) { m_session = session; }

        public object CreateNewObject(Type type)
        {
            return CreateOrGetObject(type, Guid.NewGuid());
        }

        public object CreateOrGetObject(Type type, Guid objectId)
        {
            ClientObjectBase obj;
            if (!m_objects.TryGetValue(objectId, out obj))
            {
                obj = (ClientObjectBase)Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new object[] { this, objectId }, null);
                m_objects[objectId] = obj;
            }
            return obj;
        }

        /// <summary>The server-side object of the same class name, made on first use with the values the client set.</summary>
        public Server.ServerObjectBase GetServerObject(ClientObjectBase client)
        {
            Server.ServerObjectBase serverObject;
            if (client == null)
                return null;
            if (!m_serverObjects.TryGetValue(client, out serverObject))
            {
                Type type = FindType(typeof(Server.ServerObjectBase), "Ixlevik.Valdelin.StackManager." + client.GetType().Name);
                if (type == null)
                    return null;
                serverObject = (Server.ServerObjectBase)Activator.CreateInstance(type, true);
                var data = serverObject as server::Ixlevik.Valdelin.StackManager.SessionSpecificData;
                if (data != null && m_session != null)
                    serverObject = m_session.GetSessionData(data.TargetType);
                m_serverObjects[client] = serverObject;
                m_clientObjects[serverObject] = client;
                foreach (PropertyBase property in client.Properties)
                    if (property.IsSet)
                        SetOnServer(client, property.Name, property.RawValue);
            }
            return serverObject;
        }

        /// <summary>A concrete type of the first of the names that derives from the base type.</summary>
        private static Type FindType(Type baseType, params string[] names)
        {
            foreach (string name in names)
                foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    Type type = assembly.GetType(name);
                    if (type != null && !type.IsAbstract && baseType.IsAssignableFrom(type))
                        return type;
                }
            return null;
        }

        /// <summary>The public property or field of the name of a server object; null when it has none.</summary>
        private static MemberInfo Member(object target, string name)
        {
            return (MemberInfo)target.GetType().GetProperties().FirstOrDefault(p => p.Name == name) ?? target.GetType().GetField(name);
        }

        private static object Read(object target, MemberInfo member)
        {
            PropertyInfo property = member as PropertyInfo;
            return property != null ? property.GetValue(target, null) : ((FieldInfo)member).GetValue(target);
        }

        /// <summary>Sets a property of the server-side object as the client set it.</summary>
        internal void SetOnServer(ClientObjectBase client, string name, object value)
        {
            Server.ServerObjectBase serverObject;
            if (!m_serverObjects.TryGetValue(client, out serverObject))
                return;
            MemberInfo member = Member(serverObject, name);
            if (member is PropertyInfo && ((PropertyInfo)member).CanWrite)
                ((PropertyInfo)member).SetValue(serverObject, ToServer(value), null);
            else if (member is FieldInfo && !((FieldInfo)member).IsInitOnly)
                ((FieldInfo)member).SetValue(serverObject, ToServer(value));
        }

        /// <summary>Reads the values and lists of the client object from its server-side object.</summary>
        internal void Fetch(ClientObjectBase client)
        {
            Server.ServerObjectBase serverObject = GetServerObject(client);
            if (serverObject == null)
                return;
            foreach (PropertyBase property in client.Properties)
            {
                MemberInfo member = Member(serverObject, property.Name);
                if (member != null)
                    property.Fetched(ToClient(Read(serverObject, member)));
            }
            foreach (PropertySubNodeList list in client.Lists)
            {
                MemberInfo member = Member(serverObject, list.Name);
                IEnumerable items = member != null ? Read(serverObject, member) as IEnumerable : null;
                if (items != null)
                    list.Fetched(items.Cast<object>().Select(i => (ClientObjectBase)ToClient(i)));
            }
        }

        /// <summary>Changes the server-side object's list of the name as the client changed its own, then shows the server's items.</summary>
        internal void ChangeList(ClientObjectBase container, string name, Action<IList> change)
        {
            Server.ServerObjectBase serverObject = GetServerObject(container);
            MemberInfo member = serverObject != null ? Member(serverObject, name) : null;
            IList list = member != null ? Read(serverObject, member) as IList : null;
            if (list == null)
                return;
            change(list);
            Fetch(container);
        }

        /// <summary>The client object of a server object, made of the class of the same name on first use.</summary>
        private object ToClient(object value)
        {
            Server.ServerObjectBase serverObject = value as Server.ServerObjectBase;
            ClientObjectBase client;
            if (serverObject == null)
                return value;
            if (m_clientObjects.TryGetValue(serverObject, out client))
                return client;
            string name = serverObject.GetType().Name;
            Type type = FindType(typeof(ClientObjectBase), "Ixlevik.Valdelin.StackManager.stubs." + name, "Ixlevik.Valdelin.StackManager." + name);
            if (type == null)
                return null;
            client = (ClientObjectBase)CreateNewObject(type);
            m_serverObjects[client] = serverObject;
            m_clientObjects[serverObject] = client;
            return client;
        }

        internal object ToServer(object value)
        {
            ClientObjectBase client = value as ClientObjectBase;
            if (client != null)
                return GetServerObject(client);
            PluginSettingsAssociationListBase list = value as PluginSettingsAssociationListBase;
            if (list != null)
            {
                var result = new server::Ixlevik.Valdelin.StackManager.PluginSettingsHelperSkeleton.PluginSettingsAssociationList();
                foreach (var association in list.Items)
                {
                    var settings = GetServerObject((ClientObjectBase)CreateOrGetObject(association.Type, association.pluginSettingsId)) as server::Ixlevik.Valdelin.StackManager.PluginSettings;
                    result.Add(new server::Ixlevik.Valdelin.StackManager.PluginSettingsHelperSkeleton.PluginSettingsAssociation
                    {
                        pluginSettingsId = settings != null ? settings.objectId : Guid.Empty,
                        rangeIdList = new List<Guid>(association.rangeIdList),
                    });
                }
                return result;
            }
            return value;
        }

        /// <summary>
        /// Answers a request through the server-side object's remote-method table and hands the
        /// return values, or the server's error, to the request's callback.
        /// </summary>
        public void QueueRequest(Request request, bool flush)
        {
            object[] values = null;
            Exception error = null;
            try
            {
                Server.ServerObjectBase target = GetServerObject(request.Target);
                Server.XRemoteMethod method = target != null ? target.GetRemoteMethod(request.Fingerprint) : null;
                if (method == null)
                    throw new InvalidOperationException("The server has no method " + request.Fingerprint + " for " + request.Target.GetType().Name + ".");
                Server.LocalRequest serverRequest = new Server.LocalRequest(request.Inputs.Select(ToServer).ToArray());
                method.Invoke(target, serverRequest);
                values = serverRequest.Retvals.ToArray();
            }
            catch (TargetInvocationException e)
            {
                error = e.InnerException;
            }
            catch (Exception e)
            {
                error = e;
            }
            if (request.Callback != null)
                request.Callback(values, error);
        }
    }

    /// <summary>Base of the client objects: their context, id and properties.</summary>
    public abstract class ClientObjectBase
    {
        private readonly ITransactionContext m_context;
        private readonly Guid m_objectId;
        internal readonly List<PropertyBase> Properties = new List<PropertyBase>();
        internal readonly List<PropertySubNodeList> Lists = new List<PropertySubNodeList>();

        protected ClientObjectBase(ITransactionContext i_context, Guid i_objectId)
        {
            m_context = i_context;
            m_objectId = i_objectId;
        }

        public ITransactionContext _Context { get { return m_context; } }
        public Guid _ObjectId { get { return m_objectId; } }

        public virtual SchemaNode _Schema { get { return null; } }
        public virtual ReadOnlyDictionary<string, PropertyMetadata> _MetadataMap { get { return null; } }

        /// <summary>Fetches the object's values and lists from the server.</summary>
        protected void _Prefetch()
        {
            TransactionContext context = m_context as TransactionContext;
            if (context != null)
                context.Fetch(this);
        }

        internal PropertyMetadata GetMetadata(string name)
        {
            PropertyMetadata metadata;
            return _MetadataMap != null && _MetadataMap.TryGetValue(name, out metadata) ? metadata : null;
        }
    }

    public abstract class IxLoadRestObject : ClientObjectBase
    {
        protected IxLoadRestObject(ITransactionContext i_context, Guid i_objectId) : base(i_context, i_objectId) { }
    }

    /// <summary>A value of a client object; it starts at its metadata default.</summary>
    public abstract class PropertyBase
    {
        protected readonly ClientObjectBase m_owner;
        private bool m_initialized;
        private object m_value;

        protected PropertyBase(ClientObjectBase owner, string name)
        {
            m_owner = owner;
            Name = name;
            owner.Properties.Add(this);
        }

        public readonly string Name;
        internal bool IsSet;

        protected virtual object InitialValue(PropertyMetadata metadata) { return metadata != null ? metadata.Schema.Default : null; }

        internal object RawValue
        {
            get
            {
                if (!m_initialized)
                {
                    m_initialized = true;
                    m_value = InitialValue(m_owner.GetMetadata(Name));
                }
                return m_value;
            }
            set
            {
                m_initialized = IsSet = true;
                m_value = value;
                TransactionContext context = m_owner._Context as TransactionContext;
                if (context != null)
                    context.SetOnServer(m_owner, Name, value);
            }
        }

        /// <summary>Takes the server's value.</summary>
        internal void Fetched(object value)
        {
            m_initialized = true;
            m_value = value;
        }
    }

    public class PropertyInt : PropertyBase
    {
        public PropertyInt(ClientObjectBase owner, string name) : base(owner, name) { }
        protected override object InitialValue(PropertyMetadata metadata) { object d = base.InitialValue(metadata); return d == null ? 0L : Convert.ToInt64(d); }
        public long Value { get { return Convert.ToInt64(RawValue); } set { RawValue = value; } }
    }

    public class PropertyString : PropertyBase
    {
        public PropertyString(ClientObjectBase owner, string name) : base(owner, name) { }
        protected override object InitialValue(PropertyMetadata metadata) { object d = base.InitialValue(metadata); return d == null ? "" : d.ToString(); }
        public string Value { get { return (string)RawValue; } set { RawValue = value; } }
    }

    public class PropertyBool : PropertyBase
    {
        public PropertyBool(ClientObjectBase owner, string name) : base(owner, name) { }
        protected override object InitialValue(PropertyMetadata metadata) { object d = base.InitialValue(metadata); return d != null && Convert.ToBoolean(d); }
        public bool Value { get { return (bool)RawValue; } set { RawValue = value; } }
    }

    /// <summary>A property that holds a client object; unless [Polymorphic] it starts with a new one of its type.</summary>
    public class PropertySubNode : PropertyBase
    {
        public PropertySubNode(ClientObjectBase owner, string name) : base(owner, name) { }

        protected override object InitialValue(PropertyMetadata metadata)
        {
            if (metadata == null || metadata.IsPolymorphic || metadata.PropertyType.IsAbstract || !typeof(ClientObjectBase).IsAssignableFrom(metadata.PropertyType))
                return null;
            return m_owner._Context.CreateNewObject(metadata.PropertyType);
        }

        public object Value { get { return RawValue; } set { RawValue = value; } }
    }

    /// <summary>A list of client objects held by a client object; its changes reach the server-side object's list.</summary>
    public class PropertySubNodeList : IEnumerable
    {
        private readonly ClientObjectBase m_container;
        private readonly List<ClientObjectBase> m_items = new List<ClientObjectBase>();
        public readonly string Name;
        public readonly Type ElementType;

        public PropertySubNodeList(ClientObjectBase i_container, string i_name, Type i_type)
        {
            m_container = i_container;
            Name = i_name;
            ElementType = i_type;
            i_container.Lists.Add(this);
        }

        private void OnServer(Action<IList, TransactionContext> change)
        {
            TransactionContext context = m_container._Context as TransactionContext;
            if (context != null)
                context.ChangeList(m_container, Name, list => change(list, context));
        }

        internal void Fetched(IEnumerable<ClientObjectBase> items)
        {
            m_items.Clear();
            m_items.AddRange(items);
        }

        public int Count { get { return m_items.Count; } }

        public ClientObjectBase this[int i_index]
        {
            get { return m_items[i_index]; }
            set { m_items[i_index] = value; OnServer((list, context) => list[i_index] = context.ToServer(value)); }
        }

        public Array ToArray(Type type)
        {
            Array array = Array.CreateInstance(type, m_items.Count);
            for (int i = 0; i < m_items.Count; i++)
                array.SetValue(m_items[i], i);
            return array;
        }

        public ClientObjectBase[] ToArray() { return m_items.ToArray(); }
        public void Insert(int i_index, ClientObjectBase i_value) { m_items.Insert(i_index, i_value); OnServer((list, context) => list.Insert(i_index, context.ToServer(i_value))); }
        public void AddRange(IEnumerable<ClientObjectBase> i_values) { foreach (ClientObjectBase value in i_values) Add(value); }
        public int Add(ClientObjectBase i_value) { Insert(m_items.Count, i_value); return m_items.IndexOf(i_value); }
        public bool Contains(ClientObjectBase i_value) { return m_items.Contains(i_value); }
        public int IndexOf(ClientObjectBase i_value) { return m_items.IndexOf(i_value); }
        public void Remove(ClientObjectBase i_value) { int index = m_items.IndexOf(i_value); if (index >= 0) RemoveAt(index); }
        public void RemoveAt(int i_index) { m_items.RemoveAt(i_index); OnServer((list, context) => list.RemoveAt(i_index)); }
        public void Clear() { while (m_items.Count > 0) RemoveAt(m_items.Count - 1); }
        public IEnumerator GetEnumerator() { return m_items.GetEnumerator(); }
    }

    /// <summary>What the marshaller needs of a list of plug-in settings associations.</summary>
    public abstract class PluginSettingsAssociationListBase
    {
        public class Entry
        {
            public Type Type;
            public Guid pluginSettingsId;
            public List<Guid> rangeIdList = new List<Guid>();
        }

        public abstract IEnumerable<Entry> Items { get; }
    }
}

namespace Ixlevik.RpFramework.Client.Marshaller { internal static class NamespaceMarker { } }
namespace Ixlevik.RpFramework.Client.Exceptions { internal static class NamespaceMarker { } }
namespace Ixlevik.RpFramework.Common { internal static class NamespaceMarker { } }
namespace Ixlevik.Valdelin.StackManager.Client { internal static class NamespaceMarker { } }

namespace Ixlevik.Valdelin.StackManager
{
    using Ixlevik.RpFramework.Client;

    public abstract class LayerPlugin : IxLoadRestObject
    {
        protected LayerPlugin(ITransactionContext i_context, Guid i_objectId) : base(i_context, i_objectId) { }
    }

    public abstract class IpDynamicProvider : LayerPlugin
    {
        protected IpDynamicProvider(ITransactionContext i_context, Guid i_objectId) : base(i_context, i_objectId) { }
    }

    public class L2EthernetPlugin : LayerPlugin
    {
        protected L2EthernetPlugin(ITransactionContext i_context, Guid i_objectId) : base(i_context, i_objectId) { }
    }

    public abstract class RangeBase : IxLoadRestObject
    {
        protected RangeBase(ITransactionContext i_context, Guid i_objectId) : base(i_context, i_objectId) { }
    }

    public abstract class IpDynamicProviderRange : RangeBase
    {
        protected IpDynamicProviderRange(ITransactionContext i_context, Guid i_objectId) : base(i_context, i_objectId) { }
    }

    public class IpV4V6Range : RangeBase
    {
        protected IpV4V6Range(ITransactionContext i_context, Guid i_objectId) : base(i_context, i_objectId) { }
    }

    public abstract class IpSessionData : IxLoadRestObject
    {
        protected IpSessionData(ITransactionContext i_context, Guid i_objectId) : base(i_context, i_objectId) { }
    }

    public abstract class PortGroupSpecificData : IxLoadRestObject
    {
        protected PortGroupSpecificData(ITransactionContext i_context, Guid i_objectId) : base(i_context, i_objectId) { }
    }

    public abstract class PortGroupDatawAssociates : PortGroupSpecificData
    {
        protected PortGroupDatawAssociates(ITransactionContext i_context, Guid i_objectId) : base(i_context, i_objectId) { }
    }

    public abstract class PluginSettings : IxLoadRestObject
    {
        protected PluginSettings(ITransactionContext i_context, Guid i_objectId) : base(i_context, i_objectId) { }
    }

    public interface IPluginSettingsProvider
    {
        void SetNetworkSettings(PluginSettingsHelper.PluginSettingsAssociationList i_pluginSettingsAssociationList);
    }

    public static class PluginSettingsHelper
    {
        /// <summary>Plug-in settings applied to ranges of a plug-in.</summary>
        public class PluginSettingsAssociation
        {
            public PluginSettings pluginSettings;
            public List<Guid> rangeIdList = new List<Guid>();
        }

        public class PluginSettingsAssociationList : PluginSettingsAssociationListBase
        {
            public readonly List<PluginSettingsAssociation> Associations = new List<PluginSettingsAssociation>();

            public void Add(PluginSettingsAssociation association) { Associations.Add(association); }

            public override IEnumerable<Entry> Items
            {
                get { return Associations.Select(a => new Entry { Type = a.pluginSettings.GetType(), pluginSettingsId = a.pluginSettings._ObjectId, rangeIdList = a.rangeIdList }); }
            }
        }
    }
}
