/*
 * Sets up the start scene the same way the main scene manager sets up its own, using a start UI
 * root and sixteen controllers. It lazily builds the ConqStartUIRoot and ConqGameCore view models,
 * and each getter also builds its controller. Setup registers every instance, runs InjectAll and
 * then initializes the two roots. Initialize routes the UI root's ToMain and ToOpening commands to
 * transitions that load the configured scenes through GameManager.TransitionLevel and give each
 * target manager its settings object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UniRx;
using UniRx.Triggers;
using DG.Tweening;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Sequence = DG.Tweening.Sequence;

/// <summary>
/// Like ConqMainSceneManagerBase but without the player arrow and map spot controllers; properties
/// and transitions are virtual so a subclass can change them.
/// </summary>
public class ConqStartSceneManagerBase : SceneManager
{
  /// <summary>
  /// These stay null until the getter builds them or a value arrives through the setter.
  /// </summary>
  ConqStartUIRootViewModel _ConqStartUIRoot;
  ConqGameCoreViewModel _ConqGameCore;

  /// <summary>
  /// The first read creates the view model through ConqStartUIRootController, building that
  /// controller too if needed, and caches it. "ConqStartUIRoot" is the key Setup registers it
  /// under.
  /// </summary>
  [Inject("ConqStartUIRoot")]
  public virtual ConqStartUIRootViewModel ConqStartUIRoot
  {
    get
    {
      if (_ConqStartUIRoot == null)
      {
        _ConqStartUIRoot = CreateInstanceViewModel<ConqStartUIRootViewModel>(ConqStartUIRootController, "ConqStartUIRoot");
      }

      return _ConqStartUIRoot;
    }

    set
    {
      _ConqStartUIRoot = value;
    }
  }

  /// <summary>
  /// Same "ConqGameCore" key as in the main scene manager, but this manager caches its instance in
  /// its own backing field.
  /// </summary>
  [Inject("ConqGameCore")]
  public virtual ConqGameCoreViewModel ConqGameCore
  {
    get
    {
      if (_ConqGameCore == null)
      {
        _ConqGameCore = CreateInstanceViewModel<ConqGameCoreViewModel>(ConqGameCoreController, "ConqGameCore");
      }

      return _ConqGameCore;
    }

    set
    {
      _ConqGameCore = value;
    }
  }

  /// <summary>
  /// Sixteen controller backing fields, each filled lazily by its property or by its setter.
  /// </summary>
  ConqStartUIRootController _ConqStartUIRootController;
  ConqCharacterController _ConqCharacterController;
  ConqAICharacterController _ConqAICharacterController;
  ConqEnemyController _ConqEnemyController;
  ConqFriendController _ConqFriendController;
  ConqGameCoreController _ConqGameCoreController;
  ConqPlayerCharacterController _ConqPlayerCharacterController;
  ConqItemController _ConqItemController;
  ConqWeaponController _ConqWeaponController;
  ConqArmorController _ConqArmorController;
  ConqAccController _ConqAccController;
  ConqInventoryController _ConqInventoryController;
  ConqShopInventoryController _ConqShopInventoryController;
  ConqCharacterInventoryController _ConqCharacterInventoryController;
  ConqSkillController _ConqSkillController;
  ConqGameInfoController _ConqGameInfoController;

  /// <summary>
  /// Created on first read with the Container current at that moment, then cached. The
  /// ConqStartUIRoot getter also reads this property, so either one may be the first to create it.
  /// </summary>
  [Inject]
  public virtual ConqStartUIRootController ConqStartUIRootController
  {
    get
    {
      if (_ConqStartUIRootController == null)
      {
        _ConqStartUIRootController = new ConqStartUIRootController { Container = Container };
      }

      return _ConqStartUIRootController;
    }

    set
    {
      _ConqStartUIRootController = value;
    }
  }

  /// <summary>
  /// Every other controller property repeats this create-once-and-cache pattern with the manager's
  /// Container.
  /// </summary>
  [Inject]
  public virtual ConqCharacterController ConqCharacterController
  {
    get
    {
      if (_ConqCharacterController == null)
      {
        _ConqCharacterController = new ConqCharacterController { Container = Container };
      }

      return _ConqCharacterController;
    }

    set
    {
      _ConqCharacterController = value;
    }
  }

  [Inject]
  public virtual ConqAICharacterController ConqAICharacterController
  {
    get
    {
      if (_ConqAICharacterController == null)
      {
        _ConqAICharacterController = new ConqAICharacterController { Container = Container };
      }

      return _ConqAICharacterController;
    }

    set
    {
      _ConqAICharacterController = value;
    }
  }

  [Inject]
  public virtual ConqEnemyController ConqEnemyController
  {
    get
    {
      if (_ConqEnemyController == null)
      {
        _ConqEnemyController = new ConqEnemyController { Container = Container };
      }

      return _ConqEnemyController;
    }

    set
    {
      _ConqEnemyController = value;
    }
  }

  [Inject]
  public virtual ConqFriendController ConqFriendController
  {
    get
    {
      if (_ConqFriendController == null)
      {
        _ConqFriendController = new ConqFriendController { Container = Container };
      }

      return _ConqFriendController;
    }

    set
    {
      _ConqFriendController = value;
    }
  }

  /// <summary>
  /// The ConqGameCore getter and Setup both go through this one cached instance.
  /// </summary>
  [Inject]
  public virtual ConqGameCoreController ConqGameCoreController
  {
    get
    {
      if (_ConqGameCoreController == null)
      {
        _ConqGameCoreController = new ConqGameCoreController { Container = Container };
      }

      return _ConqGameCoreController;
    }

    set
    {
      _ConqGameCoreController = value;
    }
  }

  [Inject]
  public virtual ConqPlayerCharacterController ConqPlayerCharacterController
  {
    get
    {
      if (_ConqPlayerCharacterController == null)
      {
        _ConqPlayerCharacterController = new ConqPlayerCharacterController { Container = Container };
      }

      return _ConqPlayerCharacterController;
    }

    set
    {
      _ConqPlayerCharacterController = value;
    }
  }

  [Inject]
  public virtual ConqItemController ConqItemController
  {
    get
    {
      if (_ConqItemController == null)
      {
        _ConqItemController = new ConqItemController { Container = Container };
      }

      return _ConqItemController;
    }

    set
    {
      _ConqItemController = value;
    }
  }

  [Inject]
  public virtual ConqWeaponController ConqWeaponController
  {
    get
    {
      if (_ConqWeaponController == null)
      {
        _ConqWeaponController = new ConqWeaponController { Container = Container };
      }

      return _ConqWeaponController;
    }

    set
    {
      _ConqWeaponController = value;
    }
  }

  [Inject]
  public virtual ConqArmorController ConqArmorController
  {
    get
    {
      if (_ConqArmorController == null)
      {
        _ConqArmorController = new ConqArmorController { Container = Container };
      }

      return _ConqArmorController;
    }

    set
    {
      _ConqArmorController = value;
    }
  }

  [Inject]
  public virtual ConqAccController ConqAccController
  {
    get
    {
      if (_ConqAccController == null)
      {
        _ConqAccController = new ConqAccController { Container = Container };
      }

      return _ConqAccController;
    }

    set
    {
      _ConqAccController = value;
    }
  }

  [Inject]
  public virtual ConqInventoryController ConqInventoryController
  {
    get
    {
      if (_ConqInventoryController == null)
      {
        _ConqInventoryController = new ConqInventoryController { Container = Container };
      }

      return _ConqInventoryController;
    }

    set
    {
      _ConqInventoryController = value;
    }
  }

  [Inject]
  public virtual ConqShopInventoryController ConqShopInventoryController
  {
    get
    {
      if (_ConqShopInventoryController == null)
      {
        _ConqShopInventoryController = new ConqShopInventoryController { Container = Container };
      }

      return _ConqShopInventoryController;
    }

    set
    {
      _ConqShopInventoryController = value;
    }
  }

  [Inject]
  public virtual ConqCharacterInventoryController ConqCharacterInventoryController
  {
    get
    {
      if (_ConqCharacterInventoryController == null)
      {
        _ConqCharacterInventoryController = new ConqCharacterInventoryController { Container = Container };
      }

      return _ConqCharacterInventoryController;
    }

    set
    {
      _ConqCharacterInventoryController = value;
    }
  }

  [Inject]
  public virtual ConqSkillController ConqSkillController
  {
    get
    {
      if (_ConqSkillController == null)
      {
        _ConqSkillController = new ConqSkillController { Container = Container };
      }

      return _ConqSkillController;
    }

    set
    {
      _ConqSkillController = value;
    }
  }

  [Inject]
  public virtual ConqGameInfoController ConqGameInfoController
  {
    get
    {
      if (_ConqGameInfoController == null)
      {
        _ConqGameInfoController = new ConqGameInfoController { Container = Container };
      }

      return _ConqGameInfoController;
    }

    set
    {
      _ConqGameInfoController = value;
    }
  }

  /// <summary>
  /// Registration comes first, then InjectAll, then Initialize on the two roots. Reading each
  /// property in the Register calls creates whatever is still null, so all sixteen controllers and
  /// both view models exist before injection.
  /// </summary>
  public override void Setup()
  {
    base.Setup();

    // These keys match the Inject attribute names on the two view model properties.
    Container.RegisterViewModel(ConqStartUIRoot, "ConqStartUIRoot");
    Container.RegisterViewModel(ConqGameCore, "ConqGameCore");

    Container.RegisterController(ConqStartUIRootController);
    Container.RegisterController(ConqCharacterController);
    Container.RegisterController(ConqAICharacterController);
    Container.RegisterController(ConqEnemyController);
    Container.RegisterController(ConqFriendController);
    Container.RegisterController(ConqGameCoreController);
    Container.RegisterController(ConqPlayerCharacterController);
    Container.RegisterController(ConqItemController);
    Container.RegisterController(ConqWeaponController);
    Container.RegisterController(ConqArmorController);
    Container.RegisterController(ConqAccController);
    Container.RegisterController(ConqInventoryController);
    Container.RegisterController(ConqShopInventoryController);
    Container.RegisterController(ConqCharacterInventoryController);
    Container.RegisterController(ConqSkillController);
    Container.RegisterController(ConqGameInfoController);

    // Called after every Register call, so the container holds all of this scene's instances
    // first.
    Container.InjectAll();

    // ConqStartUIRoot and ConqGameCore are the only view models initialized here.
    ConqStartUIRootController.Initialize(ConqStartUIRoot);
    ConqGameCoreController.Initialize(ConqGameCore);
  }

  /// <summary>
  /// Settings passed to the main scene manager: ToMain assigns them to that manager's
  /// _ConqMainSceneManagerSettings, and their _Scenes names the scenes to load.
  /// </summary>
  public ConqMainSceneManagerSettings _ToMainTransition = new ConqMainSceneManagerSettings();

  /// <summary>
  /// Empty hook called with the arriving ConqMainSceneManager after its settings are set; override
  /// it to add work at that point.
  /// </summary>
  public virtual void ToMainTransitionComplete(ConqMainSceneManager sceneManager)
  {
  }

  /// <summary>
  /// Returns the configured list unchanged; ToMain turns it into an array.
  /// </summary>
  public virtual IEnumerable<string> GetToMainScenes()
  {
    return _ToMainTransition._Scenes;
  }

  /// <summary>
  /// The scene array is built before TransitionLevel is called. Inside the callback the settings
  /// are assigned first, so ToMainTransitionComplete already sees them.
  /// </summary>
  public virtual void ToMain()
  {
    GameManager.TransitionLevel<ConqMainSceneManager>(container =>
        {
          container._ConqMainSceneManagerSettings = _ToMainTransition;
          ToMainTransitionComplete(container);
        },
        GetToMainScenes().ToArray());
  }

  /// <summary>
  /// Settings for the opening scene, passed on by ToOpening in the same way.
  /// </summary>
  public ConqOpeningSceneManagerSettings _ToOpeningTransition = new ConqOpeningSceneManagerSettings();

  /// <summary>
  /// Empty hook run after the opening settings are assigned.
  /// </summary>
  public virtual void ToOpeningTransitionComplete(ConqOpeningSceneManager sceneManager)
  {
  }

  public virtual IEnumerable<string> GetToOpeningScenes()
  {
    return _ToOpeningTransition._Scenes;
  }

  /// <summary>
  /// Same sequence as ToMain, targeting ConqOpeningSceneManager.
  /// </summary>
  public virtual void ToOpening()
  {
    GameManager.TransitionLevel<ConqOpeningSceneManager>(container =>
        {
          container._ConqOpeningSceneManagerSettings = _ToOpeningTransition;
          ToOpeningTransitionComplete(container);
        },
        GetToOpeningScenes().ToArray());
  }

  /// <summary>
  /// This scene's own settings; ToStart in ConqMainSceneManagerBase overwrites this default with
  /// its _ToStartTransition.
  /// </summary>
  public ConqStartSceneManagerSettings _ConqStartSceneManagerSettings = new ConqStartSceneManagerSettings();

  /// <summary>
  /// Links the start UI root's commands to the two transitions, creating ConqStartUIRoot here if it
  /// is still null.
  /// </summary>
  public override void Initialize()
  {
    base.Initialize();

    // Neither command's parameter is read, and each subscription is disposed with this component's
    // game object.
    ConqStartUIRoot.ToMain.Subscribe(_ => { ToMain(); }).DisposeWith(gameObject);
    ConqStartUIRoot.ToOpening.Subscribe(_ => { ToOpening(); }).DisposeWith(gameObject);
  }
}
