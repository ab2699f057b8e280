/*
 * Defines a REST-exposed object with two serializable range references, nextSgsn (a
 * GTPNGSGSNRange) and next (a GTPNGRange), plus a concrete type that displays next by name. The
 * skeleton's static constructor builds the property metadata and schema once per type and clones
 * the base remote-method table, which the remote-method lookups then search by fingerprint. Each
 * property is backed by a PropertyObject. Its setter skips unchanged values, raises a Changing
 * event inline unless events are disabled, stores the value, and then hands a Changed event to the
 * execution context. Subscriptions to all four events are updated with compare-and-swap loops
 * instead of locks.
 */
using System;
using System.Collections;
using Ixlevik.RpFramework.Metaschema;
using Ixlevik.RpFramework.Server.Core;
using Ixlevik.ValdelinServerLib;
using Ixlevik.ValdelinLib;
using Ixlevik.RpFramework.Server.Core.PackageManager;

namespace Ixlevik.Valdelin.StackManager
{
public abstract class GTPNGUEMobilityPathEntrySkeleton : IxLoadRestObject
{
    public static readonly SchemaNode ms_metaSchema;
    public static readonly ReadOnlyDictionary<string, PropertyMetadata> ms_propertyMetadataMap;
    /// <summary>
    /// Starts null and is replaced in the static constructor by a copy of the base table, so
    /// changes to this copy leave IxLoadRestObjectSkeleton.ms_Methods untouched.
    /// </summary>
    protected new static readonly Hashtable ms_Methods = null;

    protected PropertyObject m_nextSgsn;
    protected PropertyObject m_next;

    static GTPNGUEMobilityPathEntrySkeleton()
    {
        ms_Methods = (Hashtable) IxLoadRestObjectSkeleton.ms_Methods.Clone();
        // Metadata is read from the skeleton type, while the schema is built for the concrete
        // GTPNGUEMobilityPathEntry from that same map.
        ms_propertyMetadataMap = PropertyMetadata.GetPropertiesMetadata(
            typeof(GTPNGUEMobilityPathEntrySkeleton));
        ms_metaSchema = new SchemaNode(typeof(GTPNGUEMobilityPathEntry), ms_propertyMetadataMap);
    }

    public GTPNGUEMobilityPathEntrySkeleton()
    {
            // The names passed here are the ones reported through ValueChangeEvent by the setters.
            m_nextSgsn = new PropertyObject(this, "nextSgsn");
            m_next = new PropertyObject(this, "next");
    }

    protected override void Dispose(bool disposing)
    {
        // base.Dispose sits in finally, so it runs even when disposing a PropertyObject throws;
        // with disposing false, only the base cleanup runs.
        try
        {
            if (disposing)
            {
                m_nextSgsn.Dispose();
                m_next.Dispose();
            }
        }
        finally
        {
            base.Dispose(disposing);
        }
    }

    public override SchemaNode schema
    {
        get
        {
            return ms_metaSchema;
        }
    }

    public override ReadOnlyDictionary<string, PropertyMetadata> _MetadataMap
    {
        get
        {
            return ms_propertyMetadataMap;
        }
    }

    [Polymorphic]
    [SerializableProperty]
    public GTPNGSGSNRange nextSgsn
    {
        get
        {
            // InitOnce runs on every get and set before the backing PropertyObject is touched.
            InitOnce();
                        return ((GTPNGSGSNRange)m_nextSgsn.Value);
        }
        set
        {
            InitOnce();
            object oldValue = this.m_nextSgsn.Value;
            // object.Equals treats two nulls as equal, so assigning null to an already null value
            // raises no events.
            if (object.Equals(oldValue, value))
            {
                return;
            }

            // The handler field is copied to a local first, so a concurrent unsubscribe cannot
            // turn it null between the check and the call.
            ValueChangeHandler handler = this.m_nextSgsnChanging;
            // Changing handlers run inline only when events are enabled, and before the store, so
            // they still see the old value in place.
            if ((handler != null) && !ExecContext.CurrentContext.DisableEvents)
            {
                handler(this, new ValueChangeEvent(this.m_nextSgsn.Name, oldValue, value));
            }

            this.m_nextSgsn.Value = value;
            // The Changed handler is passed to ProcessEvent whether or not events are disabled;
            // how it is dispatched is decided by the execution context.
            handler = this.m_nextSgsnChanged;
            if (handler != null)
            {
                ExecContext.CurrentContext.ProcessEvent(handler, this, new ValueChangeEvent(this.m_nextSgsn.Name, oldValue, value));
            }
        }
    }
    private ValueChangeHandler m_nextSgsnChanging;

    public event ValueChangeHandler EventNextSgsnChanging
    {
        add
        {
            // Retries until no other thread has replaced the delegate between the read and
            // CompareExchange. If current differs from prior, the combine is redone on the newer
            // list. For example, if two threads add A and B to an empty list, one swap succeeds,
            // and the other sees a mismatch and combines onto the list that already holds the
            // winner's handler.
            ValueChangeHandler prior;
            ValueChangeHandler current = this.m_nextSgsnChanging;
            do
            {
                prior = current;
                ValueChangeHandler desired = (ValueChangeHandler) Delegate.Combine(prior, value);
                current = System.Threading.Interlocked.CompareExchange<ValueChangeHandler>(ref this.m_nextSgsnChanging, desired, prior);
            }
            while (current != prior);
        }
        // Same loop using Delegate.Remove; removing a handler that is not subscribed leaves the
        // list as it was.
        remove
        {
            ValueChangeHandler prior;
            ValueChangeHandler current = this.m_nextSgsnChanging;
            do
            {
                prior = current;
                ValueChangeHandler desired = (ValueChangeHandler) Delegate.Remove(prior, value);
                current = System.Threading.Interlocked.CompareExchange<ValueChangeHandler>(ref this.m_nextSgsnChanging, desired, prior);
            }
            while (current != prior);
        }
    }


    /// <summary>
    /// Subscribers to this delegate are notified only after the new value has been stored.
    /// </summary>
    private ValueChangeHandler m_nextSgsnChanged;

    public event ValueChangeHandler EventNextSgsnChanged
    {
        add
        {
            ValueChangeHandler prior;
            ValueChangeHandler current = this.m_nextSgsnChanged;
            do
            {
                prior = current;
                ValueChangeHandler desired = (ValueChangeHandler) Delegate.Combine(prior, value);
                current = System.Threading.Interlocked.CompareExchange<ValueChangeHandler>(ref this.m_nextSgsnChanged, desired, prior);
            }
            while (current != prior);
        }
        remove
        {
            ValueChangeHandler prior;
            ValueChangeHandler current = this.m_nextSgsnChanged;
            do
            {
                prior = current;
                ValueChangeHandler desired = (ValueChangeHandler) Delegate.Remove(prior, value);
                current = System.Threading.Interlocked.CompareExchange<ValueChangeHandler>(ref this.m_nextSgsnChanged, desired, prior);
            }
            while (current != prior);
        }
    }

    /// <summary>
    /// Works like nextSgsn, with its own PropertyObject and its own Changing and Changed events.
    /// </summary>
    [Polymorphic]
    [SerializableProperty]
    public Ixlevik.Valdelin.StackManager.GTPNGRange next
    {
        get
        {
            InitOnce();
                        return ((Ixlevik.Valdelin.StackManager.GTPNGRange)m_next.Value);
        }
        set
        {
            InitOnce();
            object oldValue = this.m_next.Value;
            if (object.Equals(oldValue, value))
            {
                return;
            }

            ValueChangeHandler handler = this.m_nextChanging;
            if ((handler != null) && !ExecContext.CurrentContext.DisableEvents)
            {
                handler(this, new ValueChangeEvent(this.m_next.Name, oldValue, value));
            }

            this.m_next.Value = value;
            handler = this.m_nextChanged;
            if (handler != null)
            {
                ExecContext.CurrentContext.ProcessEvent(handler, this, new ValueChangeEvent(this.m_next.Name, oldValue, value));
            }
        }
    }
    /// <summary>
    /// The event accessors below use the same compare-and-swap pattern as those of nextSgsn.
    /// </summary>
    private ValueChangeHandler m_nextChanging;

    public event ValueChangeHandler EventNextChanging
    {
        add
        {
            ValueChangeHandler prior;
            ValueChangeHandler current = this.m_nextChanging;
            do
            {
                prior = current;
                ValueChangeHandler desired = (ValueChangeHandler) Delegate.Combine(prior, value);
                current = System.Threading.Interlocked.CompareExchange<ValueChangeHandler>(ref this.m_nextChanging, desired, prior);
            }
            while (current != prior);
        }
        remove
        {
            ValueChangeHandler prior;
            ValueChangeHandler current = this.m_nextChanging;
            do
            {
                prior = current;
                ValueChangeHandler desired = (ValueChangeHandler) Delegate.Remove(prior, value);
                current = System.Threading.Interlocked.CompareExchange<ValueChangeHandler>(ref this.m_nextChanging, desired, prior);
            }
            while (current != prior);
        }
    }


    private ValueChangeHandler m_nextChanged;

    public event ValueChangeHandler EventNextChanged
    {
        add
        {
            ValueChangeHandler prior;
            ValueChangeHandler current = this.m_nextChanged;
            do
            {
                prior = current;
                ValueChangeHandler desired = (ValueChangeHandler) Delegate.Combine(prior, value);
                current = System.Threading.Interlocked.CompareExchange<ValueChangeHandler>(ref this.m_nextChanged, desired, prior);
            }
            while (current != prior);
        }
        remove
        {
            ValueChangeHandler prior;
            ValueChangeHandler current = this.m_nextChanged;
            do
            {
                prior = current;
                ValueChangeHandler desired = (ValueChangeHandler) Delegate.Remove(prior, value);
                current = System.Threading.Interlocked.CompareExchange<ValueChangeHandler>(ref this.m_nextChanged, desired, prior);
            }
            while (current != prior);
        }
    }

    /// <summary>
    /// Looks up the cloned table by fingerprint; Hashtable returns null for an unknown key, so an
    /// unregistered fingerprint yields null instead of throwing.
    /// </summary>
    public new static XRemoteMethod GetRemoteMethodStatic(string i_fingerprint)
    {
        return (XRemoteMethod) ms_Methods[i_fingerprint];
    }

    /// <summary>
    /// Instance form of the same lookup, reading the same static table.
    /// </summary>
    public override XRemoteMethod GetRemoteMethod(string i_fingerprint)
    {
        return (XRemoteMethod) ms_Methods[i_fingerprint];
    }

    public override bool EventMatcher(IRequest i_context)
    {
        return base.EventMatcher(i_context);
    }

    new public static ClassInfo _classInfo
    {
        get
        {
            // A new ClassInfo with an empty property list is built on every read, so each caller
            // gets a distinct object.
            ArrayList propertyMetadataList = new ArrayList();

            return new ClassInfo(
                IxLoadRestObjectSkeleton._classInfo, typeof(GTPNGUEMobilityPathEntry),
                1, false, propertyMetadataList, "");
        }
    }
}

/// <summary>
/// Adds only a readable string form to the skeleton.
/// </summary>
public class GTPNGUEMobilityPathEntry : GTPNGUEMobilityPathEntrySkeleton
{

    public override string ToString()
    {
        // Returns the name of the next range, or "<null>" when next is unset; nextSgsn plays no
        // part in the result.
        if (next == null)
        {
            return "<null>";
        }

        return next.name;           
    }

} // concrete class
}
