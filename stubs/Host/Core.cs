// Stand-in for the host framework's object model (Ixlevik.RpFramework.Server.Core): server
// objects with their properties, parents, events, remote-method tables and execution context.
// Written from the plug-in's callers; only the members that it uses.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using Ixlevik.RpFramework.Metaschema;
using Ixlevik.RpFramework.Server.Core.PackageManager;

namespace Ixlevik.RpFramework.Server.Core
{
    public delegate void ValueChangeHandler(object i_sender, ValueChangeEvent i_event);

    public class ValueChangeEvent : EventArgs
    {
        public readonly string PropertyName;
        public readonly object OldValue;
        public readonly object NewValue;

        public ValueChangeEvent(string propertyName, object oldValue, object newValue)
        {
            PropertyName = propertyName;
            OldValue = oldValue;
            NewValue = newValue;
        }
    }

    public class ValidationException : Exception
    {
        public ValidationException() { }
        public ValidationException(string message) : base(message) { }
        public ValidationException(string format, params object[] args) : base(String.Format(format, args)) { }
    }

    public class SystemException : Exception
    {
        public SystemException(string message) : base(message) { }
    }

    /// <summary>The context of the request being served; there is always one.</summary>
    public class ExecContext
    {
        [ThreadStatic] private static ExecContext ms_current;

        public static ExecContext CurrentContext
        {
            get { return ms_current ?? (ms_current = new ExecContext()); }
        }

        public bool DisableEvents;
        public readonly List<object> ChangedObjects = new List<object>();

        public void ProcessEvent(Delegate handler, object sender, EventArgs e)
        {
            handler.DynamicInvoke(sender, e);
        }

        public void AddChangedObject(object changed)
        {
            if (!ChangedObjects.Contains(changed))
                ChangedObjects.Add(changed);
        }
    }

    public interface WriteLockable
    {
        object SyncRoot { get; }
    }

    public sealed class Lock : IDisposable
    {
        private readonly object m_root;
        public Lock(object root) { m_root = root; Monitor.Enter(m_root); }
        public void Dispose() { Monitor.Exit(m_root); }
    }

    /// <summary>One call to a remote method: its arguments in, its return values out.</summary>
    public interface IRequest
    {
        object GetArg(Type type, int index);
        void ReleaseArgs();
        void BeginResponse();
        void AddRetval(object value, Type type);
        void EndAndSendResponse();
    }

    /// <summary>A request made in this process: it carries the arguments and collects the return values.</summary>
    public class LocalRequest : IRequest
    {
        private readonly object[] m_args;
        public readonly List<object> Retvals = new List<object>();
        public bool Sent;

        public LocalRequest(params object[] args) { m_args = args; }
        public object GetArg(Type type, int index) { return Convert.ChangeType(m_args[index], type); }
        public void ReleaseArgs() { }
        public void BeginResponse() { Retvals.Clear(); }
        public void AddRetval(object value, Type type) { Retvals.Add(value); }
        public void EndAndSendResponse() { Sent = true; }
    }

    public class XRemoteMethod
    {
        public enum eMethodType { API, Event, GenericAsync, okHttpMethodGet }

        public delegate void XRemoteMethodHandler(ServerObjectBase i_object, IRequest i_context);

        public readonly string Fingerprint;
        public readonly eMethodType MethodType;
        public readonly XRemoteMethodHandler Handler;

        public XRemoteMethod(string fingerprint, eMethodType type, XRemoteMethodHandler handler)
        {
            Fingerprint = fingerprint;
            MethodType = type;
            Handler = handler;
        }

        public void Invoke(ServerObjectBase target, IRequest request)
        {
            Handler(target, request);
        }
    }

    /// <summary>A plug-in of a stack: its parent is the layer below it, not the object that holds it.</summary>
    public interface IStackLayer
    {
    }

    public interface IProperty
    {
        string Name { get; }
    }

    /// <summary>
    /// Base of the server objects: parent link, properties that start at their metadata defaults,
    /// change notification and the remote-method table.
    /// </summary>
    public abstract class ServerObjectBase : IDisposable, WriteLockable
    {
        internal readonly List<PropertyBase> m_properties = new List<PropertyBase>();
        private bool m_initDone;
        private bool m_initRunning;
        private readonly object m_syncRoot = new object();

        public ServerObjectBase Parent;

        /// <summary>Who refers to an object.</summary>
        public class ReferenceInfo
        {
            public readonly ServerObjectBase Referrer;
            public ReferenceInfo(ServerObjectBase referrer) { Referrer = referrer; }
        }

        public event ValueChangeHandler ValueChanged;

        public object SyncRoot { get { return m_syncRoot; } }

        public virtual SchemaNode schema { get { return null; } }

        public virtual ReadOnlyDictionary<string, PropertyMetadata> _MetadataMap { get { return null; } }

        public virtual XRemoteMethod GetRemoteMethod(string i_fingerprint) { return null; }

        public virtual bool EventMatcher(IRequest i_context) { return false; }

        /// <summary>Applies the property defaults, then calls OnInitOnce, once.</summary>
        public void InitOnce()
        {
            if (m_initDone || m_initRunning)
                return;
            m_initRunning = true;
            try
            {
                foreach (PropertyBase property in m_properties.ToArray())
                    property.EnsureInitialized();
                OnInitOnce();
                m_initDone = true;
            }
            finally
            {
                m_initRunning = false;
            }
        }

        protected virtual void OnInitOnce() { }

        protected virtual void OnPropertyChanged(string i_propertyName) { }

        internal void RaisePropertyChanged(string name, object oldValue, object newValue)
        {
            OnPropertyChanged(name);
            if (ValueChanged != null)
                ExecContext.CurrentContext.ProcessEvent(ValueChanged, this, new ValueChangeEvent(name, oldValue, newValue));
        }

        internal PropertyMetadata GetMetadata(string name)
        {
            PropertyMetadata metadata;
            ReadOnlyDictionary<string, PropertyMetadata> map = _MetadataMap;
            if (map != null && map.TryGetValue(name, out metadata))
                return metadata;
            return null;
        }

        public ServerObjectBase GetParent() { return Parent; }

        /// <summary>The nearest object up the parent chain of the given type.</summary>
        public ServerObjectBase GetParent(Type type)
        {
            for (ServerObjectBase p = Parent; p != null; p = p.Parent)
                if (type.IsInstanceOfType(p))
                    return p;
            return null;
        }

        public ServerObjectBase GetAncestor(Type type) { return GetParent(type); }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing) { }
    }

    /// <summary>A typed value kept by a server object under a property name.</summary>
    public abstract class PropertyBase : IProperty, IDisposable
    {
        protected readonly ServerObjectBase m_owner;
        private readonly string m_name;
        private bool m_initialized;
        protected object m_value;

        protected PropertyBase(ServerObjectBase owner, string name)
        {
            m_owner = owner;
            m_name = name;
            owner.m_properties.Add(this);
        }

        public string Name { get { return m_name; } }

        public ServerObjectBase Owner { get { return m_owner; } }

        public Schema schema
        {
            get
            {
                PropertyMetadata metadata = m_owner.GetMetadata(m_name);
                return metadata != null ? metadata.Schema : new Schema { Name = m_name, Help = m_name, Description = m_name };
            }
        }

        internal void EnsureInitialized()
        {
            if (m_initialized)
                return;
            m_initialized = true;
            m_value = InitialValue(m_owner.GetMetadata(m_name));
        }

        protected virtual object InitialValue(PropertyMetadata metadata)
        {
            return metadata != null ? metadata.Schema.Default : null;
        }

        protected object RawValue
        {
            get { EnsureInitialized(); return m_value; }
            set
            {
                EnsureInitialized();
                object old = m_value;
                m_value = value;
                if (!Equals(old, value))
                    m_owner.RaisePropertyChanged(m_name, old, value);
            }
        }

        public virtual void Dispose() { }
    }

    public class PropertyInt : PropertyBase
    {
        public PropertyInt(ServerObjectBase owner, string name) : base(owner, name) { }

        protected override object InitialValue(PropertyMetadata metadata)
        {
            object def = base.InitialValue(metadata);
            return def == null ? 0L : Convert.ToInt64(def);
        }

        public virtual long Value
        {
            get { return (long)RawValue; }
            set { RawValue = value; }
        }
    }

    public class PropertyString : PropertyBase
    {
        public PropertyString(ServerObjectBase owner, string name) : base(owner, name) { }

        protected override object InitialValue(PropertyMetadata metadata)
        {
            object def = base.InitialValue(metadata);
            return def == null ? String.Empty : def.ToString();
        }

        public string Value
        {
            get { return (string)RawValue; }
            set { RawValue = value; }
        }
    }

    public class PropertyBool : PropertyBase
    {
        public PropertyBool(ServerObjectBase owner, string name) : base(owner, name) { }

        protected override object InitialValue(PropertyMetadata metadata)
        {
            object def = base.InitialValue(metadata);
            return def != null && Convert.ToBoolean(def);
        }

        public bool Value
        {
            get { return (bool)RawValue; }
            set { RawValue = value; }
        }
    }

    /// <summary>
    /// A property that holds a server object. Unless the property is [Polymorphic] it starts with
    /// a new object of its type; the held object gets the owner as its parent and, when set, is initialised.
    /// </summary>
    public class PropertyObject : PropertyBase
    {
        public PropertyObject(ServerObjectBase owner, string name) : base(owner, name) { }

        protected override object InitialValue(PropertyMetadata metadata)
        {
            if (metadata == null || metadata.IsPolymorphic || metadata.PropertyType.IsAbstract || !typeof(ServerObjectBase).IsAssignableFrom(metadata.PropertyType))
                return null;
            ServerObjectBase value = (ServerObjectBase)Activator.CreateInstance(metadata.PropertyType);
            value.Parent = m_owner;
            return value;
        }

        public object Value
        {
            get { return RawValue; }
            set
            {
                // A [Polymorphic] property points at an object owned elsewhere, and a plug-in's
                // parent is the layer below it, so neither takes the owner as parent.
                ServerObjectBase child = value as ServerObjectBase;
                PropertyMetadata metadata = m_owner.GetMetadata(Name);
                if (child != null && child.Parent == null && !(child is IStackLayer) && metadata != null && !metadata.IsPolymorphic)
                    child.Parent = m_owner;
                RawValue = value;
                if (child != null)
                    child.InitOnce();
            }
        }
    }

    /// <summary>
    /// A list of server objects owned by a server object. It gives its items their parent and
    /// raises ListChanging before and ListChanged after each change.
    /// </summary>
    public class PropertyObjectList : PropertyBase, IList
    {
        private readonly ArrayList m_items = new ArrayList();
        public readonly Type ElementType;

        public event System.ComponentModel.ListChangedEventHandler ListChanging;
        public event System.ComponentModel.ListChangedEventHandler ListChanged;

        public PropertyObjectList(ServerObjectBase owner, string name, Type itemType) : base(owner, name) { ElementType = itemType; }
        public PropertyObjectList(ServerObjectBase owner, string name) : this(owner, name, typeof(ServerObjectBase)) { }

        private void Raise(System.ComponentModel.ListChangedEventHandler handler, System.ComponentModel.ListChangedType type, int index)
        {
            if (handler != null)
                handler(this, new System.ComponentModel.ListChangedEventArgs(type, index));
        }

        public int Count { get { return m_items.Count; } }

        public object this[int index]
        {
            get { return m_items[index]; }
            set
            {
                Raise(ListChanging, System.ComponentModel.ListChangedType.ItemChanged, index);
                Adopt(value);
                m_items[index] = value;
                Raise(ListChanged, System.ComponentModel.ListChangedType.ItemChanged, index);
            }
        }

        private void Adopt(object item)
        {
            ServerObjectBase child = item as ServerObjectBase;
            if (child != null)
                child.Parent = m_owner;
        }

        public int Add(object item)
        {
            Insert(m_items.Count, item);
            return m_items.Count - 1;
        }

        public void Insert(int index, object item)
        {
            Raise(ListChanging, System.ComponentModel.ListChangedType.ItemAdded, index);
            Adopt(item);
            m_items.Insert(index, item);
            ServerObjectBase child = item as ServerObjectBase;
            if (child != null)
                child.InitOnce();
            Raise(ListChanged, System.ComponentModel.ListChangedType.ItemAdded, index);
        }

        public void RemoveAt(int index)
        {
            Raise(ListChanging, System.ComponentModel.ListChangedType.ItemDeleted, index);
            m_items.RemoveAt(index);
            Raise(ListChanged, System.ComponentModel.ListChangedType.ItemDeleted, index);
        }

        public void Remove(object item)
        {
            int index = m_items.IndexOf(item);
            if (index >= 0)
                RemoveAt(index);
        }

        public void Clear()
        {
            while (m_items.Count > 0)
                RemoveAt(m_items.Count - 1);
        }

        public bool Contains(object item) { return m_items.Contains(item); }
        public int IndexOf(object item) { return m_items.IndexOf(item); }
        public bool IsReadOnly { get { return false; } }
        public bool IsFixedSize { get { return false; } }
        public object SyncRoot { get { return m_items.SyncRoot; } }
        public bool IsSynchronized { get { return false; } }
        public void CopyTo(Array array, int index) { m_items.CopyTo(array, index); }
        public IEnumerator GetEnumerator() { return ((ArrayList)m_items.Clone()).GetEnumerator(); }
        public object[] ToArray() { return m_items.ToArray(); }
        public Array ToArray(Type type) { return m_items.ToArray(type); }
    }
}

namespace Ixlevik.RpFramework.Server.Core.PackageManager
{
    /// <summary>What the package manager knows of a class: its type.</summary>
    public class ClassInfo
    {
        public readonly Type Type;

        public ClassInfo(ClassInfo baseInfo, Type type, int version, bool isAbstract, ArrayList items, string extra)
        {
            Type = type;
        }
    }

    /// <summary>Finds the classes of the loaded packages by name.</summary>
    public static class PackageManager
    {
        public static Type GetType(string name)
        {
            foreach (System.Reflection.Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type type = assembly.GetType(name);
                if (type != null)
                    return type;
            }
            return null;
        }
    }
}
