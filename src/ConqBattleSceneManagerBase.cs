/*
 * Builds and wires the battle scene: it lazily creates one controller of each kind plus two root
 * view models, registers them all in the shared Container, injects dependencies, and initializes
 * the level UI root and the game core. Each property caches its instance in a private field on
 * first read, so Setup and later callers get the same object unless a setter replaced it. Setup
 * must run before Initialize, which subscribes to the level UI root's ToMain stream. That stream
 * starts the transition to the main scene and hands the _ToMainTransition settings to the new
 * scene manager.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using System;
using UniRx;

public class ConqBattleSceneManagerBase : SceneManager
{
	/// <summary>
	/// Settings given to the ConqMainSceneManager during ToMain; their _Scenes list also supplies
	/// the scene names that ToMain loads.
	/// </summary>
	public ConqMainSceneManagerSettings _ToMainTransition = new ConqMainSceneManagerSettings();

	/// <summary>
	/// This scene's own settings, created with default values when the manager is constructed.
	/// </summary>
	public ConqBattleSceneManagerSettings _ConqBattleSceneManagerSettings = new ConqBattleSceneManagerSettings();
	
	/// <summary>
	/// Backing field for the lazily created level UI root; it stays null until the first read or
	/// assignment.
	/// </summary>
	private ConqLevelUIRootViewModel _ConqLevelUIRoot;

	/// <summary>
	/// The injection name must match the name passed to RegisterViewModel in Setup and to
	/// CreateInstanceViewModel below.
	/// </summary>
	[Inject("ConqLevelUIRoot")]
	public virtual ConqLevelUIRootViewModel ConqLevelUIRoot
	{
		get
		{
			// The first read creates the view model through ConqLevelUIRootController, which is
			// itself created lazily, so reading this property can also create that controller.
			if (this._ConqLevelUIRoot == null)
				this._ConqLevelUIRoot = this.CreateInstanceViewModel<ConqLevelUIRootViewModel>(ConqLevelUIRootController, "ConqLevelUIRoot");
			return this._ConqLevelUIRoot;
		}
		// Assigning replaces the cached instance; assigning null makes the next read create a
		// fresh one.
		set
		{
      this._ConqLevelUIRoot = value;
		}
	}
	
	private ConqGameCoreViewModel _ConqGameCore;

	[Inject("ConqGameCore")]
	public virtual ConqGameCoreViewModel ConqGameCore
	{
		get
		{
			// Same lazy creation as ConqLevelUIRoot, but through ConqGameCoreController and under
			// the name ConqGameCore, which Setup also registers.
			if (this._ConqGameCore == null)
				this._ConqGameCore = this.CreateInstanceViewModel<ConqGameCoreViewModel>(ConqGameCoreController, "ConqGameCore");
			return this._ConqGameCore;
		}
		set
		{
      this._ConqGameCore = value;
		}
	}

	private ConqLevelUIRootController _ConqLevelUIRootController;

	/// <summary>
	/// All controller properties follow one pattern: the first read creates the controller with
	/// this scene's Container, so the controllers and the registrations share one container.
	/// </summary>
	[Inject]
	public virtual ConqLevelUIRootController ConqLevelUIRootController
	{
		get
		{
			if (this._ConqLevelUIRootController == null)
				this._ConqLevelUIRootController = new ConqLevelUIRootController() { Container = this.Container };
			return this._ConqLevelUIRootController;
		}
		set
		{
      this._ConqLevelUIRootController = value;
		}
	}

	private ConqCharacterController _ConqCharacterController;

	[Inject]
	public virtual ConqCharacterController ConqCharacterController
	{
		get
		{
			// ConqCharacterController is also the base of ConqPlayerCharacterController, yet each
			// of the two gets its own instance and registration here.
			if (this._ConqCharacterController == null)
				this._ConqCharacterController = new ConqCharacterController() { Container = this.Container };
			return this._ConqCharacterController;
		}
		set
		{
      this._ConqCharacterController = value;
		}
	}

	private ConqAICharacterController _ConqAICharacterController;

	[Inject]
	public virtual ConqAICharacterController ConqAICharacterController
	{
		get
		{
			if (this._ConqAICharacterController == null)
				this._ConqAICharacterController = new ConqAICharacterController() { Container = this.Container };
			return this._ConqAICharacterController;
		}
		set
		{
      this._ConqAICharacterController = value;
		}
	}

	private ConqEnemyController _ConqEnemyController;

	[Inject]
	public virtual ConqEnemyController ConqEnemyController
	{
		get
		{
			if (this._ConqEnemyController == null)
				this._ConqEnemyController = new ConqEnemyController() { Container = this.Container };
			return this._ConqEnemyController;
		}
		set
		{
      this._ConqEnemyController = value;
		}
	}

	private ConqFriendController _ConqFriendController;

	[Inject]
	public virtual ConqFriendController ConqFriendController
	{
		get
		{
			if (this._ConqFriendController == null)
				this._ConqFriendController = new ConqFriendController() { Container = this.Container };
			return this._ConqFriendController;
		}
		set
		{
      this._ConqFriendController = value;
		}
	}

	private ConqPlayerCharacterController _ConqPlayerCharacterController;

	[Inject]
	public virtual ConqPlayerCharacterController ConqPlayerCharacterController
	{
		get
		{
			if (this._ConqPlayerCharacterController == null)
				this._ConqPlayerCharacterController = new ConqPlayerCharacterController() { Container = this.Container };
			return this._ConqPlayerCharacterController;
		}
		set
		{
      this._ConqPlayerCharacterController = value;
		}
	}

	private ConqGameCoreController _ConqGameCoreController;

	[Inject]
	public virtual ConqGameCoreController ConqGameCoreController
	{
		get
		{
			if (this._ConqGameCoreController == null)
				this._ConqGameCoreController = new ConqGameCoreController() { Container = this.Container };
			return this._ConqGameCoreController;
		}
		set
		{
      this._ConqGameCoreController = value;
		}
	}

	private ConqItemController _ConqItemController;

	[Inject]
	public virtual ConqItemController ConqItemController
	{
		get
		{
			// The weapon, armor and accessory controller bases derive from ConqItemController, but
			// this separate plain ConqItemController instance is what unnamed injections of
			// ConqItemController receive.
			if (this._ConqItemController == null)
				this._ConqItemController = new ConqItemController() { Container = this.Container };
			return this._ConqItemController;
		}
		set
		{
      this._ConqItemController = value;
		}
	}

	private ConqWeaponController _ConqWeaponController;

	[Inject]
	public virtual ConqWeaponController ConqWeaponController
	{
		get
		{
			if (this._ConqWeaponController == null)
				this._ConqWeaponController = new ConqWeaponController() { Container = this.Container };
			return this._ConqWeaponController;
		}
		set
		{
      this._ConqWeaponController = value;
		}
	}

	private ConqArmorController _ConqArmorController;

	[Inject]
	public virtual ConqArmorController ConqArmorController
	{
		get
		{
			if (this._ConqArmorController == null)
				this._ConqArmorController = new ConqArmorController() { Container = this.Container };
			return this._ConqArmorController;
		}
		set
		{
      this._ConqArmorController = value;
		}
	}

	private ConqAccController _ConqAccController;

	[Inject]
	public virtual ConqAccController ConqAccController
	{
		get
		{
			if (this._ConqAccController == null)
				this._ConqAccController = new ConqAccController() { Container = this.Container };
			return this._ConqAccController;
		}
		set
		{
      this._ConqAccController = value;
		}
	}

	private ConqInventoryController _ConqInventoryController;

	[Inject]
	public virtual ConqInventoryController ConqInventoryController
	{
		get
		{
			// The shop and character inventory bases derive from ConqInventoryController; this
			// instance is registered separately from both.
			if (this._ConqInventoryController == null)
				this._ConqInventoryController = new ConqInventoryController() { Container = this.Container };
			return this._ConqInventoryController;
		}
		set
		{
      this._ConqInventoryController = value;
		}
	}

	private ConqShopInventoryController _ConqShopInventoryController;

	[Inject]
	public virtual ConqShopInventoryController ConqShopInventoryController
	{
		get
		{
			if (this._ConqShopInventoryController == null)
				this._ConqShopInventoryController = new ConqShopInventoryController() { Container = this.Container };
			return this._ConqShopInventoryController;
		}
		set
		{
      this._ConqShopInventoryController = value;
		}
	}

	private ConqCharacterInventoryController _ConqCharacterInventoryController;

	[Inject]
	public virtual ConqCharacterInventoryController ConqCharacterInventoryController
	{
		get
		{
			if (this._ConqCharacterInventoryController == null)
				this._ConqCharacterInventoryController = new ConqCharacterInventoryController() { Container = this.Container };
			return this._ConqCharacterInventoryController;
		}
		set
		{
      this._ConqCharacterInventoryController = value;
		}
	}

	private ConqSkillController _ConqSkillController;

	[Inject]
	public virtual ConqSkillController ConqSkillController
	{
		get
		{
			if (this._ConqSkillController == null)
				this._ConqSkillController = new ConqSkillController() { Container = this.Container };
			return this._ConqSkillController;
		}
		set
		{
      this._ConqSkillController = value;
		}
	}

	private ConqGameInfoController _ConqGameInfoController;

	[Inject]
	public virtual ConqGameInfoController ConqGameInfoController
	{
		get
		{
			if (this._ConqGameInfoController == null)
				this._ConqGameInfoController = new ConqGameInfoController() { Container = this.Container };
			return this._ConqGameInfoController;
		}
		set
		{
      this._ConqGameInfoController = value;
		}
	}



	/// <summary>
	/// Must run before Initialize: it registers every view model and controller, runs injection
	/// once, then initializes the two root view models.
	/// </summary>
	public override void Setup()
	{
		base.Setup();
    // Reading the properties here triggers their lazy creation, so every instance exists before it
    // is registered. The names given to RegisterViewModel are the keys that the [Inject("...")]
    // attributes on the controller bases resolve against.
    this.Container.RegisterViewModel<ConqLevelUIRootViewModel>(this.ConqLevelUIRoot, "ConqLevelUIRoot");
    this.Container.RegisterViewModel<ConqGameCoreViewModel>(this.ConqGameCore, "ConqGameCore");
    // Controllers are registered by type, which matches the unnamed [Inject] properties on the
    // controller bases.
    this.Container.RegisterController(this.ConqLevelUIRootController);
    this.Container.RegisterController(this.ConqCharacterController);
    this.Container.RegisterController(this.ConqAICharacterController);
    this.Container.RegisterController(this.ConqEnemyController);
    this.Container.RegisterController(this.ConqFriendController);
    this.Container.RegisterController(this.ConqPlayerCharacterController);
    this.Container.RegisterController(this.ConqGameCoreController);
    this.Container.RegisterController(this.ConqItemController);
    this.Container.RegisterController(this.ConqWeaponController);
    this.Container.RegisterController(this.ConqArmorController);
    this.Container.RegisterController(this.ConqAccController);
    this.Container.RegisterController(this.ConqInventoryController);
    this.Container.RegisterController(this.ConqShopInventoryController);
    this.Container.RegisterController(this.ConqCharacterInventoryController);
    this.Container.RegisterController(this.ConqSkillController);
    this.Container.RegisterController(this.ConqGameInfoController);
    // Injection runs after every registration, so each [Inject] property can resolve to one of the
    // instances registered above.
    this.Container.InjectAll();
    // Initialization comes after injection because each controller's Initialize hands the view
    // model to an abstract hook that may read injected properties; the level UI root is
    // initialized before the game core.
    this.ConqLevelUIRootController.Initialize(this.ConqLevelUIRoot);
    this.ConqGameCoreController.Initialize(this.ConqGameCore);
	}

	/// <summary>
	/// Called after the main scene manager has received the transition settings; it is empty here,
	/// so it does nothing unless overridden.
	/// </summary>
	public virtual void ToMainTransitionComplete(ConqMainSceneManager sceneManager)
	{
	}

	/// <summary>
	/// Scene names for the main transition, read directly from _ToMainTransition; overriding this
	/// changes which scenes ToMain passes on.
	/// </summary>
	public virtual IEnumerable<string> GetToMainScenes()
	{
		return this._ToMainTransition._Scenes;
	}

	/// <summary>
	/// The delegate receives a ConqMainSceneManager, stores _ToMainTransition in its settings field
	/// and only then calls ToMainTransitionComplete, so the hook sees the settings already set.
	/// </summary>
	public virtual void ToMain()
	{
		// ToArray captures the scene list at the moment ToMain is called.
		GameManager.TransitionLevel<ConqMainSceneManager>(delegate (ConqMainSceneManager container)
		{
			container._ConqMainSceneManagerSettings = _ToMainTransition;
			this.ToMainTransitionComplete(container);
		}, this.GetToMainScenes().ToArray());
	}

	public override void Initialize()
	{
		base.Initialize();
    // Each value from ToMain starts the transition, and the value itself is ignored; DisposeWith
    // ties the subscription to this game object's lifetime. Setup must have run first, otherwise
    // this read creates a view model that was never registered or initialized.
    this.ConqLevelUIRoot.ToMain.Subscribe(_ => ToMain()).DisposeWith(this.gameObject);
	}
}
