// Stand-in for the stack manager's state machine (Ixlevik.Valdelin.StackManager.Fsm): a model of
// states joined by transitions, and an object that walks its target up or down to a state one
// transition at a time, calling each transition's handler.
using System;
using System.Collections.Generic;

namespace Ixlevik.Valdelin.StackManager.Fsm
{
    public delegate void FsmHandler(object i_target, FsmJob i_job);

    public class FsmState
    {
        public readonly string Name;
        public readonly int Id;
        public int Rank { get { return Id; } }
        public readonly List<FsmTransition> Transitions = new List<FsmTransition>();

        public FsmState(string name, int id)
        {
            Name = name;
            Id = id;
        }

        public override string ToString() { return Name; }
    }

    public class FsmTransition
    {
        public readonly FsmState From, To;
        public readonly string Name;
        public readonly FsmHandler Handler, CancelHandler;

        public FsmTransition(FsmState from, FsmState to, string name) : this(from, to, name, null, null) { }
        public FsmTransition(FsmState from, FsmState to, string name, FsmHandler handler) : this(from, to, name, handler, null) { }
        public FsmTransition(FsmState from, FsmState to, string name, FsmHandler handler, bool parallel) : this(from, to, name, handler, null) { }

        public FsmTransition(FsmState from, FsmState to, string name, FsmHandler handler, FsmHandler cancelHandler)
        {
            From = from;
            To = to;
            Name = name;
            Handler = handler;
            CancelHandler = cancelHandler;
            from.Transitions.Add(this);
        }
    }

    public class FsmModel
    {
        public readonly string Name;
        public readonly FsmState Initial;

        public FsmModel(string name, FsmState initial)
        {
            Name = name;
            Initial = initial;
        }

        /// <summary>The shortest chain of transitions from one state to another (by id).</summary>
        public List<FsmTransition> GetPath(FsmState from, int toId)
        {
            Dictionary<FsmState, FsmTransition> reachedBy = new Dictionary<FsmState, FsmTransition>();
            Queue<FsmState> queue = new Queue<FsmState>();
            queue.Enqueue(from);
            reachedBy[from] = null;
            while (queue.Count > 0)
            {
                FsmState state = queue.Dequeue();
                if (state.Id == toId)
                {
                    List<FsmTransition> path = new List<FsmTransition>();
                    for (FsmTransition t = reachedBy[state]; t != null; t = reachedBy[t.From])
                        path.Insert(0, t);
                    return path;
                }
                foreach (FsmTransition t in state.Transitions)
                    if (!reachedBy.ContainsKey(t.To))
                    {
                        reachedBy[t.To] = t;
                        queue.Enqueue(t.To);
                    }
            }
            throw new InvalidOperationException("State " + toId + " cannot be reached in " + Name);
        }

    }

    /// <summary>One walk of the state machine; a handler may cancel it.</summary>
    public class FsmJob
    {
        public bool Cancelled;
        public bool Canceled { get { return Cancelled; } }
        public readonly FsmState Target;

        public FsmJob() { }
        public FsmJob(FsmState target) { Target = target; }

        public void Cancel() { Cancelled = true; }
    }

    /// <summary>A batch of layers walked together.</summary>
    public class FsmBatch
    {
        public bool IsDemotion;
    }

    /// <summary>A layer that the state machine walks: a plug-in or a range.</summary>
    public interface IFsmLayer
    {
        FsmObject FsmObject { get; }
        List<IFsmLayer> GetSubLayers();
    }

    /// <summary>Keeps the state of one object and walks it through its model.</summary>
    public class FsmObject
    {
        public readonly object Target;
        public readonly FsmModel Model;
        public FsmState State;
        public FsmState CurrentState { get { return State; } }
        public event Action<FsmObject, FsmTransition> StateChanged;

        public FsmObject(FsmModel model, int timeout, object target, IFsmLayer layer)
        {
            Target = target;
            Model = model;
            State = model.Initial;
        }

        /// <summary>
        /// Walks one transition at a time to the state with the given id. When a handler throws,
        /// the step is rolled back by the handler of its reverse transition, the object stays in
        /// the state it had reached and the error goes to the caller; when the job is cancelled,
        /// the transition's cancel handler runs and the walk stops.
        /// </summary>
        public void WalkTo(int stateId, FsmJob job)
        {
            foreach (FsmTransition t in Model.GetPath(State, stateId))
            {
                try
                {
                    if (t.Handler != null)
                        t.Handler(Target, job);
                }
                catch
                {
                    FsmTransition reverse = t.To.Transitions.Find(r => r.To == t.From);
                    if (reverse != null && reverse.Handler != null)
                        reverse.Handler(Target, job);
                    throw;
                }
                if (job.Cancelled)
                {
                    if (t.CancelHandler != null)
                        t.CancelHandler(Target, job);
                    return;
                }
                State = t.To;
                if (StateChanged != null)
                    StateChanged(this, t);
            }
        }
    }
}
