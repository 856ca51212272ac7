/*
 * Defines an AI behaviour graph of four states, Relaxed, Alarmed, ChaseVictim and AttackVictim,
 * which five named triggers move between. The machine class creates each trigger and each state
 * lazily, so every read of a property returns the same object. Compose gives each state its
 * StateMachine, builds that state's outgoing StateTransition objects, pairs each one with the
 * matching trigger through AddTrigger, and appends the state to the list. The state classes only
 * hold their transitions and a fixed Name, and their private helpers pass a stored transition to
 * Transition. A new machine starts in Relaxed.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using Invert.StateMachine;

public class ConqAIStateMachineBase : Invert.StateMachine.StateMachine
{
    /// <summary>
    /// Hands the view model and property name straight to the base. No triggers or states are built
    /// here; each appears on its first property read or during Compose.
    /// </summary>
    public ConqAIStateMachineBase(ViewModel vm, string propertyName) : base(vm, propertyName)
    {
    }
    
    /// <summary>
    /// Backing field for the lazily built trigger. It stays null until VictimSpoted is first read.
    /// </summary>
    private StateMachineTrigger _VictimSpoted;
    
    public virtual StateMachineTrigger VictimSpoted
    {
        get
        {
            // Creating the trigger on first read means Compose and any caller that fires it share
            // one instance. The name string matches the property name and the transition names
            // used in Compose.
            if ((this._VictimSpoted == null))
            {
                this._VictimSpoted = new StateMachineTrigger(this, "VictimSpoted");
            }
            return this._VictimSpoted;
        }
    }
    
    private StateMachineTrigger _CanAttackVictim;
    
    public virtual StateMachineTrigger CanAttackVictim
    {
        get
        {
            if ((this._CanAttackVictim == null))
            {
                this._CanAttackVictim = new StateMachineTrigger(this, "CanAttackVictim");
            }
            return this._CanAttackVictim;
        }
    }
    
    private StateMachineTrigger _CantAttackVictim;
    
    public virtual StateMachineTrigger CantAttackVictim
    {
        get
        {
            if ((this._CantAttackVictim == null))
            {
                this._CantAttackVictim = new StateMachineTrigger(this, "CantAttackVictim");
            }
            return this._CantAttackVictim;
        }
    }
    
    private StateMachineTrigger _VictimLost;
    
    public virtual StateMachineTrigger VictimLost
    {
        get
        {
            if ((this._VictimLost == null))
            {
                this._VictimLost = new StateMachineTrigger(this, "VictimLost");
            }
            return this._VictimLost;
        }
    }
    
    private StateMachineTrigger _Relax;
    
    public virtual StateMachineTrigger Relax
    {
        get
        {
            if ((this._Relax == null))
            {
                this._Relax = new StateMachineTrigger(this, "Relax");
            }
            return this._Relax;
        }
    }

    /// <summary>
    /// State instances, each created on first use of its property. Compose and StartState both go
    /// through these properties, so the Relaxed returned as the start state is the same object
    /// Compose sets up and registers.
    /// </summary>
    private Alarmed _Alarmed;
    private AttackVictim _AttackVictim;
    private ChaseVictim _ChaseVictim;
    private Relaxed _Relaxed;

    public override State StartState
    {
        get
        {
            // Reading Relaxed here creates it if nothing has touched it yet, including when
            // Compose has not run.
            return Relaxed;
        }
    }
    
    public virtual Alarmed Alarmed
    {
        get
        {
            if ((this._Alarmed == null))
            {
                this._Alarmed = new Alarmed();
            }
            return this._Alarmed;
        }
    }
    
    public virtual AttackVictim AttackVictim
    {
        get
        {
            if ((this._AttackVictim == null))
            {
                this._AttackVictim = new AttackVictim();
            }
            return this._AttackVictim;
        }
    }
    
    public virtual ChaseVictim ChaseVictim
    {
        get
        {
            if ((this._ChaseVictim == null))
            {
                this._ChaseVictim = new ChaseVictim();
            }
            return this._ChaseVictim;
        }
    }
    
    public virtual Relaxed Relaxed
    {
        get
        {
            if ((this._Relaxed == null))
            {
                this._Relaxed = new Relaxed();
            }
            return this._Relaxed;
        }
    }
    
    /// <summary>
    /// Base composition runs first, and then the four states are appended in the order Alarmed,
    /// AttackVictim, ChaseVictim, Relaxed. A transition may point at a state whose own setup comes
    /// later, such as Alarmed to ChaseVictim. That works because the target comes from its lazy
    /// property, so the object already exists even though its StateMachine is not set yet.
    /// </summary>
    public override void Compose(List<State> states)
    {
        base.Compose(states);
        this.Alarmed.StateMachine = this;
        // Alarmed leaves for ChaseVictim on VictimSpoted and for Relaxed on Relax. It registers
        // nothing for the other three triggers.
        this.Alarmed.VictimSpoted = new StateTransition("VictimSpoted", this.Alarmed, this.ChaseVictim);
        this.Alarmed.Relax = new StateTransition("Relax", this.Alarmed, this.Relaxed);
        // AddTrigger pairs the machine-wide trigger with this state's own transition. This is how
        // one trigger can lead to different targets from different states.
        this.Alarmed.AddTrigger(this.VictimSpoted, this.Alarmed.VictimSpoted);
        this.Alarmed.AddTrigger(this.Relax, this.Alarmed.Relax);
        states.Add(this.Alarmed);
        this.AttackVictim.StateMachine = this;
        this.AttackVictim.CantAttackVictim = new StateTransition("CantAttackVictim", this.AttackVictim, this.ChaseVictim);
        // VictimLost from AttackVictim goes straight to Relaxed, while the same trigger from
        // ChaseVictim goes to Alarmed instead.
        this.AttackVictim.VictimLost = new StateTransition("VictimLost", this.AttackVictim, this.Relaxed);
        this.AttackVictim.AddTrigger(this.CantAttackVictim, this.AttackVictim.CantAttackVictim);
        this.AttackVictim.AddTrigger(this.VictimLost, this.AttackVictim.VictimLost);
        states.Add(this.AttackVictim);
        this.ChaseVictim.StateMachine = this;
        // ChaseVictim is the hub: both VictimSpoted transitions lead here, and CantAttackVictim
        // from AttackVictim returns here.
        this.ChaseVictim.CanAttackVictim = new StateTransition("CanAttackVictim", this.ChaseVictim, this.AttackVictim);
        this.ChaseVictim.VictimLost = new StateTransition("VictimLost", this.ChaseVictim, this.Alarmed);
        this.ChaseVictim.AddTrigger(this.CanAttackVictim, this.ChaseVictim.CanAttackVictim);
        this.ChaseVictim.AddTrigger(this.VictimLost, this.ChaseVictim.VictimLost);
        states.Add(this.ChaseVictim);
        this.Relaxed.StateMachine = this;
        // Relaxed reacts only to VictimSpoted. Worked path: Relaxed, then VictimSpoted to
        // ChaseVictim, CanAttackVictim to AttackVictim, CantAttackVictim back to ChaseVictim,
        // VictimLost to Alarmed, and Relax back to Relaxed.
        this.Relaxed.VictimSpoted = new StateTransition("VictimSpoted", this.Relaxed, this.ChaseVictim);
        this.Relaxed.AddTrigger(this.VictimSpoted, this.Relaxed.VictimSpoted);
        states.Add(this.Relaxed);
    }
}

/// <summary>
/// Holds Alarmed's two outgoing transitions. They stay null until the owning machine's Compose
/// assigns them.
/// </summary>
public class Alarmed : State
{
    private StateTransition _VictimSpoted;
    private StateTransition _Relax;
    
    public virtual StateTransition VictimSpoted
    {
        get
        {
            return this._VictimSpoted;
        }
        set
        {
            this._VictimSpoted = value;
        }
    }
    
    public virtual StateTransition Relax
    {
        get
        {
            return this._Relax;
        }
        set
        {
            this._Relax = value;
        }
    }
    
    public override string Name
    {
        get
        {
            return "Alarmed";
        }
    }
    
    /// <summary>
    /// Passes the VictimSpoted transition that Compose built to the base Transition. Before Compose
    /// runs, the property is still null.
    /// </summary>
    private void VictimSpotedTransition()
    {
        this.Transition(this.VictimSpoted);
    }
    
    private void RelaxTransition()
    {
        this.Transition(this.Relax);
    }
}

/// <summary>
/// Holds AttackVictim's two exits, one back to the chase and one to Relaxed, both assigned in
/// Compose.
/// </summary>
public class AttackVictim : State
{
    private StateTransition _CantAttackVictim;
    private StateTransition _VictimLost;
    
    public virtual StateTransition CantAttackVictim
    {
        get
        {
            return this._CantAttackVictim;
        }
        set
        {
            this._CantAttackVictim = value;
        }
    }
    
    public virtual StateTransition VictimLost
    {
        get
        {
            return this._VictimLost;
        }
        set
        {
            this._VictimLost = value;
        }
    }
    
    public override string Name
    {
        get
        {
            return "AttackVictim";
        }
    }
    
    private void CantAttackVictimTransition()
    {
        this.Transition(this.CantAttackVictim);
    }
    
    /// <summary>
    /// Uses the transition Compose pointed at Relaxed, not the ChaseVictim one that has the same
    /// name.
    /// </summary>
    private void VictimLostTransition()
    {
        this.Transition(this.VictimLost);
    }
}

/// <summary>
/// Holds ChaseVictim's two exits, forward to AttackVictim and back to Alarmed, both assigned in
/// Compose.
/// </summary>
public class ChaseVictim : State
{
    private StateTransition _CanAttackVictim;
    private StateTransition _VictimLost;
    
    public virtual StateTransition CanAttackVictim
    {
        get
        {
            return this._CanAttackVictim;
        }
        set
        {
            this._CanAttackVictim = value;
        }
    }
    
    public virtual StateTransition VictimLost
    {
        get
        {
            return this._VictimLost;
        }
        set
        {
            this._VictimLost = value;
        }
    }
    
    public override string Name
    {
        get
        {
            return "ChaseVictim";
        }
    }
    
    private void CanAttackVictimTransition()
    {
        this.Transition(this.CanAttackVictim);
    }
    
    private void VictimLostTransition()
    {
        this.Transition(this.VictimLost);
    }
}

/// <summary>
/// The start state, with a single exit that Compose assigns.
/// </summary>
public class Relaxed : State
{
    private StateTransition _VictimSpoted;
    
    public virtual StateTransition VictimSpoted
    {
        get
        {
            return this._VictimSpoted;
        }
        set
        {
            this._VictimSpoted = value;
        }
    }
    
    public override string Name
    {
        get
        {
            return "Relaxed";
        }
    }
    
    /// <summary>
    /// Passes the only transition this state has, so the one way out of Relaxed is toward
    /// ChaseVictim.
    /// </summary>
    private void VictimSpotedTransition()
    {
        this.Transition(this.VictimSpoted);
    }
}
