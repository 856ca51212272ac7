/*
 * Sets up the opening scene's dependency container and wires its one scene change. Two view models
 * and sixteen controllers are each created lazily on the first read of their property, unless an
 * injected or assigned value got there first. Setup reads them all, registers them with Container
 * and calls InjectAll, and only after that initializes the start UI and game core controllers with
 * their view models. Initialize subscribes to the start UI's ToTutorial stream. Each emission runs
 * ToTutorial, which asks GameManager to load the tutorial scenes, hands the new battle scene
 * manager the stored tutorial settings, and then calls an overridable completion hook.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UniRx;
using Invert.StateMachine;

public class ConqOpeningSceneManagerBase : SceneManager
{
    /// <summary>
    /// Backing fields for the lazy properties below. A null field means the next getter read builds
    /// a new instance, and a setter can preset one so that the getter never builds it.
    /// </summary>
    private ConqStartUIRootViewModel _ConqStartUIRoot;
    private ConqGameCoreViewModel _ConqGameCore;
    private ConqStartUIRootController _ConqStartUIRootController;
    private ConqCharacterController _ConqCharacterController;
    private ConqAICharacterController _ConqAICharacterController;
    private ConqEnemyController _ConqEnemyController;
    private ConqFriendController _ConqFriendController;
    private ConqGameCoreController _ConqGameCoreController;
    private ConqPlayerCharacterController _ConqPlayerCharacterController;
    private ConqItemController _ConqItemController;
    private ConqWeaponController _ConqWeaponController;
    private ConqArmorController _ConqArmorController;
    private ConqAccController _ConqAccController;
    private ConqInventoryController _ConqInventoryController;
    private ConqShopInventoryController _ConqShopInventoryController;
    private ConqCharacterInventoryController _ConqCharacterInventoryController;
    private ConqSkillController _ConqSkillController;
    private ConqGameInfoController _ConqGameInfoController;

    /// <summary>
    /// The key in Inject matches the name passed to CreateInstanceViewModel here and to
    /// RegisterViewModel in Setup, so every lookup by name refers to the same view model.
    /// </summary>
    [Inject("ConqStartUIRoot")]
    public virtual ConqStartUIRootViewModel ConqStartUIRoot
    {
        get
        {
            if(_ConqStartUIRoot == null)
            {
                // Building the view model reads ConqStartUIRootController, so the first read of
                // this property also creates that controller if it does not exist yet.
                _ConqStartUIRoot = this.CreateInstanceViewModel<ConqStartUIRootViewModel>(this.ConqStartUIRootController, "ConqStartUIRoot");
            }
            return _ConqStartUIRoot;
        }
        set { _ConqStartUIRoot = value; }
    }
    
    [Inject("ConqGameCore")]
    public virtual ConqGameCoreViewModel ConqGameCore
    {
        get
        {
            if(_ConqGameCore == null)
            {
                // The same pattern applies here: the first read also creates
                // ConqGameCoreController, so the controller registered in Setup is the one this
                // view model was built from.
                _ConqGameCore = this.CreateInstanceViewModel<ConqGameCoreViewModel>(this.ConqGameCoreController, "ConqGameCore");
            }
            return _ConqGameCore;
        }
        set { _ConqGameCore = value; }
    }
    
    /// <summary>
    /// Controllers use an unnamed Inject, unlike the two view models. Each getter builds its
    /// controller with the manager's Container as it is at that moment. That reference is copied
    /// only once, so a Container assigned to the manager afterwards does not reach a controller
    /// that already exists.
    /// </summary>
    [Inject()]
    public virtual ConqStartUIRootController ConqStartUIRootController
    {
        get
        {
            if (_ConqStartUIRootController == null)
            {
                _ConqStartUIRootController = new ConqStartUIRootController()
                {
                     Container = Container,
                };
            }
            
            return _ConqStartUIRootController;
        }
        // Assigning a controller here before the first read replaces the lazy default. Setup then
        // registers and initializes whatever instance the property holds.
        set { _ConqStartUIRootController = value; }
    }
    
    [Inject()]
    public virtual ConqCharacterController ConqCharacterController
    {
        get
        {
            if (_ConqCharacterController == null)
            {
                _ConqCharacterController = new ConqCharacterController()
                {
                     Container = Container,
                };
            }
            
            return _ConqCharacterController;
        }
        set { _ConqCharacterController = value; }
    }
    
    [Inject()]
    public virtual ConqAICharacterController ConqAICharacterController
    {
        get
        {
            if (_ConqAICharacterController == null)
            {
                _ConqAICharacterController = new ConqAICharacterController()
                {
                     Container = Container,
                };
            }
            
            return _ConqAICharacterController;
        }
        set { _ConqAICharacterController = value; }
    }
    
    [Inject()]
    public virtual ConqEnemyController ConqEnemyController
    {
        get
        {
            if (_ConqEnemyController == null)
            {
                _ConqEnemyController = new ConqEnemyController()
                {
                     Container = Container,
                };
            }
            
            return _ConqEnemyController;
        }
        set { _ConqEnemyController = value; }
    }
    
    [Inject()]
    public virtual ConqFriendController ConqFriendController
    {
        get
        {
            if (_ConqFriendController == null)
            {
                _ConqFriendController = new ConqFriendController()
                {
                     Container = Container,
                };
            }
            
            return _ConqFriendController;
        }
        set { _ConqFriendController = value; }
    }
    
    [Inject()]
    public virtual ConqGameCoreController ConqGameCoreController
    {
        get
        {
            if (_ConqGameCoreController == null)
            {
                _ConqGameCoreController = new ConqGameCoreController()
                {
                     Container = Container,
                };
            }
            
            return _ConqGameCoreController;
        }
        set { _ConqGameCoreController = value; }
    }
    
    [Inject()]
    public virtual ConqPlayerCharacterController ConqPlayerCharacterController
    {
        get
        {
            if (_ConqPlayerCharacterController == null)
            {
                _ConqPlayerCharacterController = new ConqPlayerCharacterController()
                {
                     Container = Container,
                };
            }
            
            return _ConqPlayerCharacterController;
        }
        set { _ConqPlayerCharacterController = value; }
    }
    
    [Inject()]
    public virtual ConqItemController ConqItemController
    {
        get
        {
            if (_ConqItemController == null)
            {
                _ConqItemController = new ConqItemController()
                {
                     Container = Container,
                };
            }
            
            return _ConqItemController;
        }
        set { _ConqItemController = value; }
    }
    
    [Inject()]
    public virtual ConqWeaponController ConqWeaponController
    {
        get
        {
            if (_ConqWeaponController == null)
            {
                _ConqWeaponController = new ConqWeaponController()
                {
                     Container = Container,
                };
            }
            
            return _ConqWeaponController;
        }
        set { _ConqWeaponController = value; }
    }
    
    [Inject()]
    public virtual ConqArmorController ConqArmorController
    {
        get
        {
            if (_ConqArmorController == null)
            {
                _ConqArmorController = new ConqArmorController()
                {
                     Container = Container,
                };
            }
            
            return _ConqArmorController;
        }
        set { _ConqArmorController = value; }
    }
    
    [Inject()]
    public virtual ConqAccController ConqAccController
    {
        get
        {
            if (_ConqAccController == null)
            {
                _ConqAccController = new ConqAccController()
                {
                     Container = Container,
                };
            }
            
            return _ConqAccController;
        }
        set { _ConqAccController = value; }
    }
    
    [Inject()]
    public virtual ConqInventoryController ConqInventoryController
    {
        get
        {
            if (_ConqInventoryController == null)
            {
                _ConqInventoryController = new ConqInventoryController()
                {
                     Container = Container,
                };
            }
            
            return _ConqInventoryController;
        }
        set { _ConqInventoryController = value; }
    }
    
    [Inject()]
    public virtual ConqShopInventoryController ConqShopInventoryController
    {
        get
        {
            if (_ConqShopInventoryController == null)
            {
                _ConqShopInventoryController = new ConqShopInventoryController()
                {
                     Container = Container,
                };
            }
            
            return _ConqShopInventoryController;
        }
        set { _ConqShopInventoryController = value; }
    }
    
    [Inject()]
    public virtual ConqCharacterInventoryController ConqCharacterInventoryController
    {
        get
        {
            if (_ConqCharacterInventoryController == null)
            {
                _ConqCharacterInventoryController = new ConqCharacterInventoryController()
                {
                     Container = Container,
                };
            }
            
            return _ConqCharacterInventoryController;
        }
        set { _ConqCharacterInventoryController = value; }
    }
    
    [Inject()]
    public virtual ConqSkillController ConqSkillController
    {
        get
        {
            if (_ConqSkillController == null)
            {
                _ConqSkillController = new ConqSkillController()
                {
                     Container = Container,
                };
            }
            
            return _ConqSkillController;
        }
        set { _ConqSkillController = value; }
    }
    
    [Inject()]
    public virtual ConqGameInfoController ConqGameInfoController
    {
        get
        {
            if (_ConqGameInfoController == null)
            {
                _ConqGameInfoController = new ConqGameInfoController()
                {
                     Container = Container,
                };
            }
            
            return _ConqGameInfoController;
        }
        set { _ConqGameInfoController = value; }
    }
    
    /// <summary>
    /// Settings handed to the battle scene manager on the tutorial transition. Its _Scenes member
    /// supplies the scene names that GetToTutorialScenes returns.
    /// </summary>
    public ConqBattleSceneManagerSettings _ToTutorialTransition = new ConqBattleSceneManagerSettings();
    
    public ConqOpeningSceneManagerSettings _ConqOpeningSceneManagerSettings = new ConqOpeningSceneManagerSettings();
    /// <summary>
    /// Order matters here. Reading the view model properties first forces their lazy creation
    /// together with their two controllers. Every registration comes before InjectAll so that each
    /// object is in the container when injection runs. Initialize is called last, after injection.
    /// </summary>
    public override void Setup() {
        base.Setup();
        Container.RegisterViewModel<ConqStartUIRootViewModel>(ConqStartUIRoot, "ConqStartUIRoot");
        Container.RegisterViewModel<ConqGameCoreViewModel>(ConqGameCore, "ConqGameCore");
        Container.RegisterController<ConqStartUIRootController>(this.ConqStartUIRootController);
        Container.RegisterController<ConqCharacterController>(this.ConqCharacterController);
        Container.RegisterController<ConqAICharacterController>(this.ConqAICharacterController);
        Container.RegisterController<ConqEnemyController>(this.ConqEnemyController);
        Container.RegisterController<ConqFriendController>(this.ConqFriendController);
        Container.RegisterController<ConqGameCoreController>(this.ConqGameCoreController);
        Container.RegisterController<ConqPlayerCharacterController>(this.ConqPlayerCharacterController);
        Container.RegisterController<ConqItemController>(this.ConqItemController);
        Container.RegisterController<ConqWeaponController>(this.ConqWeaponController);
        Container.RegisterController<ConqArmorController>(this.ConqArmorController);
        Container.RegisterController<ConqAccController>(this.ConqAccController);
        Container.RegisterController<ConqInventoryController>(this.ConqInventoryController);
        Container.RegisterController<ConqShopInventoryController>(this.ConqShopInventoryController);
        Container.RegisterController<ConqCharacterInventoryController>(this.ConqCharacterInventoryController);
        Container.RegisterController<ConqSkillController>(this.ConqSkillController);
        Container.RegisterController<ConqGameInfoController>(this.ConqGameInfoController);
        // Runs only after all two view models and sixteen controllers are registered, so any of
        // them can be supplied to the others during injection.
        Container.InjectAll();
        // Only these two controllers are initialized here, each with the view model built from it.
        // The other fourteen are only registered.
        this.ConqStartUIRootController.Initialize(ConqStartUIRoot);
        this.ConqGameCoreController.Initialize(ConqGameCore);
    }
    
    
    /// <summary>
    /// Empty hook called from the ToTutorial callback after the new battle manager has received
    /// _ToTutorialTransition, so an override sees those settings already applied.
    /// </summary>
    public virtual void ToTutorialTransitionComplete(ConqBattleSceneManager sceneManager)
    {
    }
    
    /// <summary>
    /// Returns the scene list directly from the settings field. ToTutorial copies it into an array
    /// at the moment of the call, so later changes to the list do not affect a transition that has
    /// already started.
    /// </summary>
    public virtual IEnumerable<string> GetToTutorialScenes()
    {
        return this._ToTutorialTransition._Scenes;
    }
    
    /// <summary>
    /// The scene array is built before TransitionLevel is called. The callback gets the new
    /// ConqBattleSceneManager, assigns it this manager's tutorial settings, and only then calls the
    /// hook.
    /// </summary>
    public virtual void ToTutorial()
    {
        GameManager.TransitionLevel<ConqBattleSceneManager>(container =>
        {
            container._ConqBattleSceneManagerSettings = _ToTutorialTransition;
            this.ToTutorialTransitionComplete(container);
        }, this.GetToTutorialScenes().ToArray());
    }
    
    public override void Initialize() {
        base.Initialize();
        // Each value the ToTutorial stream emits is ignored apart from triggering ToTutorial. The
        // subscription is not kept in a field; it is passed to DisposeWith together with this
        // manager's gameObject.
        ConqStartUIRoot.ToTutorial.Subscribe(_ => this.ToTutorial()).DisposeWith(this.gameObject);
    }
}
