// Stand-in for Invert.StateMachine (uFrame's state machines): StateMachine (an observable property holding the
// current State), State, StateTransition and StateMachineTrigger.
using System;
using System.Collections.Generic;

namespace Invert.StateMachine
{
    /// <summary>A view model property whose value is the current state. Its constructor builds the graph (Compose)
    /// and enters StartState. A trigger moves the machine only when the current state added a transition for it.</summary>
    public class StateMachine : P<State>
    {
        readonly List<State> _states = new List<State>();

        public StateMachine(ViewModel owner, string propertyName) : base(owner, propertyName)
        {
            Compose(_states);
            foreach (State s in _states)
                if (s.StateMachine == null) s.StateMachine = this;
            State start = StartState;
            if (start != null)
            {
                if (start.StateMachine == null) start.StateMachine = this;
                Value = start;
                start.OnEnter(null);
            }
        }

        /// <summary>The state the machine starts in.</summary>
        public virtual State StartState
        {
            get { return null; }
        }

        /// <summary>Adds the states and their transitions and triggers to <paramref name="states"/>.</summary>
        public virtual void Compose(List<State> states)
        {
        }

        /// <summary>Fires <paramref name="trigger"/>: the current state's transition for it, if any, is taken.</summary>
        public void Trigger(StateMachineTrigger trigger)
        {
            State current = Value;
            if (current == null || trigger == null) return;
            current.Trigger(trigger);
        }

        /// <summary>Leaves the current state (OnExit) and enters the transition's target (OnEnter).</summary>
        public void Transition(StateTransition transition)
        {
            if (transition == null || transition.To == null) return;
            State from = Value;
            if (from != null) from.OnExit(transition.To);
            Value = transition.To;
            transition.To.OnEnter(from);
        }

        /// <summary>Makes the state named <paramref name="name"/> the current one (as when loading a saved state);
        /// an unknown name changes nothing.</summary>
        public void SetState(string name)
        {
            foreach (State s in _states)
            {
                if (s.Name == name)
                {
                    SetState(s);
                    return;
                }
            }
        }

        public void SetState(State state)
        {
            if (state == null) return;
            State from = Value;
            if (from != null && !ReferenceEquals(from, state)) from.OnExit(state);
            Value = state;
            if (!ReferenceEquals(from, state)) state.OnEnter(from);
        }
    }

    /// <summary>A state: its transitions, keyed by the triggers that take them.</summary>
    public class State
    {
        readonly Dictionary<StateMachineTrigger, StateTransition> _triggers = new Dictionary<StateMachineTrigger, StateTransition>();

        public virtual string Name
        {
            get { return GetType().Name; }
        }

        public StateMachine StateMachine { get; set; }

        /// <summary>While this state is current, <paramref name="trigger"/> takes <paramref name="transition"/>.</summary>
        public void AddTrigger(StateMachineTrigger trigger, StateTransition transition)
        {
            if (trigger == null) throw new ArgumentNullException("trigger");
            _triggers[trigger] = transition;
        }

        public virtual void Trigger(StateMachineTrigger trigger)
        {
            StateTransition transition;
            if (_triggers.TryGetValue(trigger, out transition) && transition != null) Transition(transition);
        }

        public void Transition(StateTransition transition)
        {
            if (StateMachine != null) StateMachine.Transition(transition);
        }

        public virtual void OnEnter(State previous)
        {
        }

        public virtual void OnExit(State next)
        {
        }

        public override string ToString()
        {
            return Name;
        }
    }

    public class StateTransition
    {
        public StateTransition(string name, State from, State to)
        {
            Name = name;
            To = to;
        }

        public string Name { get; private set; }
        public State To { get; private set; }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>A named event of a state machine. It fires when Trigger() is called, when anything it observes
    /// emits (a command subscribed to it: `command.Subscribe(trigger)`), and whenever one of its computers (a
    /// P&lt;bool&gt;) is set to true.</summary>
    public class StateMachineTrigger : IObserver<object>
    {
        readonly List<IDisposable> _computers = new List<IDisposable>();

        public StateMachineTrigger(StateMachine stateMachine, string name)
        {
            StateMachine = stateMachine;
            Name = name;
        }

        public StateMachine StateMachine { get; private set; }

        public string Name { get; private set; }

        public void Trigger()
        {
            if (StateMachine != null) StateMachine.Trigger(this);
        }

        /// <summary>Fires the trigger whenever <paramref name="computer"/> is set to true (and now, if it is true).</summary>
        public void AddComputer(P<bool> computer)
        {
            if (computer == null) throw new ArgumentNullException("computer");
            _computers.Add(computer.SubscribeChanged(() =>
            {
                if (computer.Value) Trigger();
            }));
            if (computer.Value) Trigger();
        }

        public void OnNext(object value)
        {
            Trigger();
        }

        public void OnError(Exception error)
        {
        }

        public void OnCompleted()
        {
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
