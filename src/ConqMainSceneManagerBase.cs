/*
 * Wires up one scene's state. It lazily builds two root view models and eighteen controllers,
 * registers them with the dependency container, and starts the two roots. Each view model getter
 * reads the matching controller property, so asking for a view model also creates its controller.
 * Setup registers every instance and calls InjectAll before the roots are initialized through
 * their controllers. Initialize subscribes to the UI root's ToBattle and ToStart commands. Each
 * command leaves the scene through GameManager.TransitionLevel, handing the target scene manager a
 * settings object and the scene names to load.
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
/// Its properties and transition methods are virtual, so a subclass can replace how an instance is
/// built or what happens around a scene change.
/// </summary>
public class ConqMainSceneManagerBase : SceneManager
{
  /// <summary>
  /// Backing fields for the two root view models; each stays null until its getter first runs or a
  /// value is set.
  /// </summary>
  ConqMainUIRootViewModel _ConqMainUIRoot;
  ConqGameCoreViewModel _ConqGameCore;

  /// <summary>
  /// The key "ConqMainUIRoot" is the same string Setup registers this view model under. The first
  /// read creates and caches the view model, and a null assigned through the setter makes the next
  /// read build a fresh one. CreateInstanceViewModel receives ConqMainUIRootController, so reading
  /// this property also builds that controller if it doesn't exist yet.
  /// </summary>
  [Inject("ConqMainUIRoot")]
  public virtual ConqMainUIRootViewModel ConqMainUIRoot
  {
    get
    {
      if (_ConqMainUIRoot == null)
      {
        _ConqMainUIRoot = CreateInstanceViewModel<ConqMainUIRootViewModel>(ConqMainUIRootController, "ConqMainUIRoot");
      }

      return _ConqMainUIRoot;
    }

    set
    {
      _ConqMainUIRoot = value;
    }
  }

  /// <summary>
  /// Same lazy pattern as ConqMainUIRoot, keyed "ConqGameCore" and built through
  /// ConqGameCoreController; the start scene manager uses this same key for its own game core view
  /// model.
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
  /// Backing fields for the eighteen controllers, each filled on the first read of its property or
  /// by its setter.
  /// </summary>
  ConqMainUIRootController _ConqMainUIRootController;
  ConqPlayerArrowController _ConqPlayerArrowController;
  ConqMapSpotController _ConqMapSpotController;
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
  /// Built on first read with this manager's Container as it is at that moment, then cached. A
  /// later change of Container does not reach a controller that already exists. The setter lets a
  /// controller supplied from outside replace the cached one.
  /// </summary>
  [Inject]
  public virtual ConqMainUIRootController ConqMainUIRootController
  {
    get
    {
      if (_ConqMainUIRootController == null)
      {
        _ConqMainUIRootController = new ConqMainUIRootController { Container = Container };
      }

      return _ConqMainUIRootController;
    }

    set
    {
      _ConqMainUIRootController = value;
    }
  }

  /// <summary>
  /// Each remaining controller property repeats this pattern: a new instance sharing this manager's
  /// Container, cached in its backing field.
  /// </summary>
  [Inject]
  public virtual ConqPlayerArrowController ConqPlayerArrowController
  {
    get
    {
      if (_ConqPlayerArrowController == null)
      {
        _ConqPlayerArrowController = new ConqPlayerArrowController { Container = Container };
      }

      return _ConqPlayerArrowController;
    }

    set
    {
      _ConqPlayerArrowController = value;
    }
  }

  [Inject]
  public virtual ConqMapSpotController ConqMapSpotController
  {
    get
    {
      if (_ConqMapSpotController == null)
      {
        _ConqMapSpotController = new ConqMapSpotController { Container = Container };
      }

      return _ConqMapSpotController;
    }

    set
    {
      _ConqMapSpotController = value;
    }
  }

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
  /// The ConqGameCore getter also reads this property, so whichever runs first creates the
  /// controller, and both then use the same cached instance.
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
  /// The Register calls read every getter, so this is where any instance that is still null gets
  /// built. The view models and controllers are all registered before InjectAll, and the two root
  /// controllers are initialized last, after injection.
  /// </summary>
  public override void Setup()
  {
    base.Setup();

    // The keys match the strings named in the Inject attributes on the two view model properties.
    Container.RegisterViewModel(ConqMainUIRoot, "ConqMainUIRoot");
    Container.RegisterViewModel(ConqGameCore, "ConqGameCore");

    // All eighteen controllers exist after this block, even if nothing read them before.
    Container.RegisterController(ConqMainUIRootController);
    Container.RegisterController(ConqPlayerArrowController);
    Container.RegisterController(ConqMapSpotController);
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

    // Runs only after everything above is registered, so injection can draw on the container's
    // full contents.
    Container.InjectAll();

    // Only the two root view models are initialized here; the other controllers are registered but
    // this method does not call Initialize on them.
    ConqMainUIRootController.Initialize(ConqMainUIRoot);
    ConqGameCoreController.Initialize(ConqGameCore);
  }

  /// <summary>
  /// Settings handed to the battle scene manager by ToBattle; its _Scenes supplies the scene names
  /// to load.
  /// </summary>
  public ConqBattleSceneManagerSettings _ToBattleTransition = new ConqBattleSceneManagerSettings();

  /// <summary>
  /// Empty hook called inside the transition callback after the settings are assigned; override it
  /// to act on the arriving battle scene manager.
  /// </summary>
  public virtual void ToBattleTransitionComplete(ConqBattleSceneManager sceneManager)
  {
  }

  /// <summary>
  /// The base version ignores arg and returns the same configured list for every value; an override
  /// can choose scenes per argument.
  /// </summary>
  public virtual IEnumerable<string> GetToBattleScenes(string arg)
  {
    return _ToBattleTransition._Scenes;
  }

  /// <summary>
  /// GetToBattleScenes(arg).ToArray() is evaluated when ToBattle is called, before TransitionLevel
  /// starts. The callback receives the ConqBattleSceneManager that TransitionLevel supplies.
  /// </summary>
  public virtual void ToBattle(string arg)
  {
    GameManager.TransitionLevel<ConqBattleSceneManager>(container =>
        {
          // The settings are assigned before the hook runs, so an override of
          // ToBattleTransitionComplete already sees them.
          container._ConqBattleSceneManagerSettings = _ToBattleTransition;
          ToBattleTransitionComplete(container);
        },
        GetToBattleScenes(arg).ToArray());
  }

  /// <summary>
  /// Settings given to the start scene manager by ToStart; its _Scenes names the scenes to load.
  /// </summary>
  public ConqStartSceneManagerSettings _ToStartTransition = new ConqStartSceneManagerSettings();

  /// <summary>
  /// Empty hook run after the start settings are assigned; override it to act on the arriving
  /// ConqStartSceneManager.
  /// </summary>
  public virtual void ToStartTransitionComplete(ConqStartSceneManager sceneManager)
  {
  }

  /// <summary>
  /// Unlike GetToBattleScenes it takes no argument, and it returns the configured list unchanged.
  /// </summary>
  public virtual IEnumerable<string> GetToStartScenes()
  {
    return _ToStartTransition._Scenes;
  }

  /// <summary>
  /// Follows the same steps as ToBattle: the scene names are collected into an array first, and the
  /// callback assigns the settings before calling the hook.
  /// </summary>
  public virtual void ToStart()
  {
    GameManager.TransitionLevel<ConqStartSceneManager>(container =>
        {
          container._ConqStartSceneManagerSettings = _ToStartTransition;
          ToStartTransitionComplete(container);
        },
        GetToStartScenes().ToArray());
  }

  /// <summary>
  /// Settings for this scene. ToMain in ConqStartSceneManagerBase assigns its _ToMainTransition to
  /// a field of this name on the ConqMainSceneManager it moves to, replacing this default.
  /// </summary>
  public ConqMainSceneManagerSettings _ConqMainSceneManagerSettings = new ConqMainSceneManagerSettings();

  /// <summary>
  /// Connects the UI root's commands to the two transitions; reading ConqMainUIRoot here creates it
  /// if it is still null.
  /// </summary>
  public override void Initialize()
  {
    base.Initialize();

    // The command's Parameter is read and cast to string each time the command fires, not at
    // subscription. DisposeWith(gameObject) ties the subscription's disposal to this component's
    // game object.
    ConqMainUIRoot.ToBattle.Subscribe(_ => { ToBattle((string)ConqMainUIRoot.ToBattle.Parameter); }).DisposeWith(gameObject);
    // ToStart takes no argument, so any command parameter is ignored.
    ConqMainUIRoot.ToStart.Subscribe(_ => { ToStart(); }).DisposeWith(gameObject);
  }
}
