// The start: does the engine's part and no more. It registers each scene with what the scene holds (its scene manager
// and the transition settings the scene carries), loads the title scene, steps the player loop and runs typed commands.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using GoogleFu;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using EngineScenes = UnityEngine.SceneManagement.SceneManager;

public static class GameHost
{
  /// <summary>One frame of the player loop, in seconds.</summary>
  public const float FrameTime = 1f / 60f;

  /// <summary>Registers the scenes: the title, the opening story, the world map and one battle scene per stage.</summary>
  public static void RegisterScenes()
  {
    EngineScenes.Register("StartScene", TitleScene.Build);
    EngineScenes.Register("OpeningScene", OpeningScene.Build);
    EngineScenes.Register("MainScene", MapScene.Build);
    // Battle scenes are named after the stage.
    foreach (string stage in StageSheet.Instance.rowNames)
      EngineScenes.Register(stage, BattleScene.Build);
  }

  /// <summary>A scene object named after the component it holds.</summary>
  public static T Hold<T>() where T : Component
  {
    return new GameObject(typeof(T).Name).AddComponent<T>();
  }

  /// <summary>A UI object (with its RectTransform) under <paramref name="parent"/>, inactive when asked.</summary>
  public static GameObject Ui(string name, Transform parent, bool active = true)
  {
    GameObject go = new GameObject(name);
    go.AddComponent<RectTransform>();
    if (parent != null) go.transform.SetParent(parent, false);
    if (!active) go.SetActive(false);
    return go;
  }

  /// <summary>Registers the scenes, loads the title scene and runs its first frame.</summary>
  public static void Start()
  {
    RegisterScenes();
    EngineScenes.LoadScene("StartScene");
    EngineLoop.Step(FrameTime);
  }

  /// <summary>Reads one command a line until the input ends or `quit`.</summary>
  public static void Run(TextReader input, TextWriter output)
  {
    string line;
    while ((line = input.ReadLine()) != null)
    {
      if (!Execute(line, output)) return;
      // The game quit itself (Application.Quit): the engine has ended.
      if (EngineLoop.QuitRequested) return;
    }
    Execute("quit", output);
  }

  /// <summary>Runs one typed command and prints what happened; false once the game has quit.</summary>
  public static bool Execute(string line, TextWriter output)
  {
    line = line.Trim();
    if (line.Length == 0) return true;
    string scene = EngineScenes.GetActiveScene().name;
    try
    {
      string[] words = line.Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
      string argument = words.Length > 1 ? words[1].Trim() : null;
      switch (words[0])
      {
        case "quit":
          EngineLoop.Quit();
          output.WriteLine("quit: prefs saved");
          return false;
        case "frames":
          Step(int.Parse(argument, CultureInfo.InvariantCulture), output);
          break;
        case "wait":
          Step((int)Math.Ceiling(float.Parse(argument, CultureInfo.InvariantCulture) / FrameTime), output);
          break;
        case "click":
          Click(argument, output);
          break;
        case "drag":
          Drag(argument, output);
          break;
        case "pause":
        case "resume":
          EngineLoop.Pause(words[0] == "pause");
          output.WriteLine(words[0] == "pause" ? "paused: the application is in the background" : "resumed");
          break;
        case "show":
          if (argument == null || IsViewModelPath(argument)) Show(argument, Resolve(argument), output);
          else ShowObject(argument, output);
          break;
        default:
          RunCommand(words[0], argument, output);
          break;
      }
    }
    catch (Exception e)
    {
      while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
      output.WriteLine("error: " + e.Message);
    }
    string now = EngineScenes.GetActiveScene().name;
    if (now != scene) output.WriteLine("scene: " + now + " (" + Describe(GameManager.ActiveSceneManager) + ")");
    return true;
  }

  static void Step(int frames, TextWriter output)
  {
    for (int i = 0; i < frames; i++) EngineLoop.Step(FrameTime);
    output.WriteLine("stepped " + frames + " frames, time " + Time.time.ToString("0.00", CultureInfo.InvariantCulture));
  }

  /// <summary>`click <object> [x,y,z]`: a tap on a scene object (by name or path), as the player's finger gives it, at
  /// the given world point or else at the object's position.</summary>
  static void Click(string argument, TextWriter output)
  {
    string path = argument ?? "";
    Vector3? point = null;
    int space = path.LastIndexOf(' ');
    if (space > 0 && path.Substring(space + 1).Contains(","))
    {
      point = Point(path.Substring(space + 1));
      path = path.Substring(0, space);
    }
    EventSystem.Click(ActiveObject(path), point);
    output.WriteLine("clicked " + argument);
  }

  /// <summary>`drag <object> <from> <to>`: a press on the object at one place, a move and a release at the
  /// other.</summary>
  static void Drag(string argument, TextWriter output)
  {
    string[] words = (argument ?? "").Split(' ');
    if (words.Length < 3) throw new ArgumentException("drag takes an object, a place to press and a place to release");
    string path = string.Join(" ", words, 0, words.Length - 2);
    EventSystem.Drag(ActiveObject(path), Point(words[words.Length - 2]), Point(words[words.Length - 1]));
    output.WriteLine("dragged " + argument);
  }

  /// <summary>A world point: "x,y,z", or the path of a scene object, whose position is meant.</summary>
  static Vector3 Point(string text)
  {
    return text.Contains(",") ? (Vector3)Parse(text, typeof(Vector3)) : ActiveObject(text).transform.position;
  }

  /// <summary>An active scene object by name or path, as GameObject.Find takes it; a name ending in `#N` is the N-th
  /// (from 1) of the active same-named siblings: `UpgradePage/Skills/SkillSlot(Clone)#5`.</summary>
  static GameObject ActiveObject(string path)
  {
    GameObject found = SceneObject(path);
    if (!found.activeInHierarchy) throw new ArgumentException("'" + path + "' is inactive");
    return found;
  }

  /// <summary>A scene object as ActiveObject finds it, or else an inactive child of an active parent:
  /// `Canvas/ShopPage`.</summary>
  static GameObject SceneObject(string path)
  {
    if (string.IsNullOrEmpty(path)) throw new ArgumentException("a scene object is missing");
    GameObject found = path.Contains("#") ? null : GameObject.Find(path);
    if (found != null) return found;
    int slash = path.LastIndexOf('/');
    string name = path.Substring(slash + 1);
    int hash = name.LastIndexOf('#');
    int n;
    if (hash > 0 && int.TryParse(name.Substring(hash + 1), out n) && n > 0)
      name = name.Substring(0, hash);
    else n = 1;
    // The same-named siblings: the children of the parent's path, else those beside the first object of the name.
    GameObject first = slash > 0 ? null : GameObject.Find(name);
    IEnumerable<Transform> siblings = slash > 0 ? SceneObject(path.Substring(0, slash)).transform.Cast<Transform>()
      : first == null ? Enumerable.Empty<Transform>()
      : first.transform.parent != null ? first.transform.parent.Cast<Transform>()
      : UnityEngine.Object.FindObjectsOfType<Transform>().Where(t => t.parent == null);
    List<GameObject> same = siblings.Where(t => t.name == name).Select(t => t.gameObject).ToList();
    List<GameObject> active = same.FindAll(go => go.activeInHierarchy);
    found = n <= active.Count ? active[n - 1] : n == 1 ? same.FirstOrDefault() : null;
    if (found == null) throw new ArgumentException("no active object '" + path + "' in the scene");
    return found;
  }

  /// <summary>`Name.Command [argument]`: the command of the view model at that path, as the scene's buttons run it.</summary>
  static void RunCommand(string target, string argument, TextWriter output)
  {
    int dot = target.LastIndexOf('.');
    if (dot < 0) throw new ArgumentException("unknown command '" + target + "'");
    ViewModel viewModel = Resolve(target.Substring(0, dot)) as ViewModel;
    if (viewModel == null) throw new ArgumentException("'" + target.Substring(0, dot) + "' is not a view model");
    string name = target.Substring(dot + 1);
    ViewModelCommandInfo info = viewModel.GetViewModelCommands().Find(c => c.Name == name);
    if (info == null) throw new ArgumentException(viewModel.GetType().Name + " has no command '" + name + "'");
    viewModel.Controller.ExecuteCommand(info.Command, Parse(argument, info.ParameterType));
    output.WriteLine(target + (argument == null ? "" : " " + argument) + ": done");
  }

  /// <summary>A typed argument as the command takes it: a view model path, a number, a bool, an enum name, a Vector3
  /// as "x,y,z", or text.</summary>
  static object Parse(string text, Type type)
  {
    if (text == null || type == null || type == typeof(void)) return null;
    if (typeof(ViewModel).IsAssignableFrom(type)) return Resolve(text);
    if (type == typeof(string)) return text;
    if (type.IsEnum) return Enum.Parse(type, text, true);
    if (type == typeof(Vector3))
    {
      float[] xyz = text.Trim('(', ')').Split(',').Select(p => float.Parse(p, CultureInfo.InvariantCulture)).ToArray();
      return new Vector3(xyz[0], xyz[1], xyz.Length > 2 ? xyz[2] : 0f);
    }
    try
    {
      return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
    }
    catch (FormatException)
    {
      throw new ArgumentException("'" + text + "' is not a " + type.Name);
    }
  }

  /// <summary>A registered view model's name, then properties and list indexes: `ConqGameCore.AllFriendInfos[0].Weapon`.</summary>
  public static object Resolve(string path)
  {
    if (string.IsNullOrEmpty(path)) throw new ArgumentException("a name is missing");
    object current = null;
    string[] parts = path.Split('.');
    for (int i = 0; i < parts.Length; i++)
    {
      string part = parts[i];
      int index = -1;
      int bracket = part.IndexOf('[');
      if (bracket >= 0)
      {
        index = int.Parse(part.Substring(bracket + 1, part.Length - bracket - 2), CultureInfo.InvariantCulture);
        part = part.Substring(0, bracket);
      }
      if (i == 0)
      {
        current = GameManager.Container.Resolve<ViewModel>(part);
        if (current == null) throw new ArgumentException("no view model named '" + part + "'");
      }
      else
      {
        if (current == null) throw new ArgumentException("'" + parts[i - 1] + "' is null");
        PropertyInfo property = current.GetType().GetProperty(part);
        if (property == null) throw new ArgumentException(current.GetType().Name + " has no property '" + part + "'");
        current = property.GetValue(current, null);
      }
      if (index >= 0)
      {
        List<object> list = Items(current);
        if (list == null || index >= list.Count) throw new ArgumentException("'" + part + "' has no item " + index);
        current = list[index];
      }
    }
    return current;
  }

  /// <summary>Whether a path starts at a registered view model (else it names a scene object).</summary>
  static bool IsViewModelPath(string path)
  {
    return GameManager.Container.Resolve<ViewModel>(path.Split('.', '[')[0]) != null;
  }

  /// <summary>`show <object>`: the scene object, whether it is active, where it is, and what the player sees in it and
  /// in its active children: each text, toggle, slider value and image fill.</summary>
  static void ShowObject(string path, TextWriter output)
  {
    GameObject shown = SceneObject(path);
    string state = shown.activeInHierarchy ? "active" : "inactive";
    output.WriteLine(path + ": " + state + " at " + Describe(shown.transform.position));
    if (shown.activeInHierarchy) ShowSeen(shown.transform, path, output);
  }

  static void ShowSeen(Transform at, string path, TextWriter output)
  {
    foreach (Behaviour part in at.GetComponents<Behaviour>().Where(b => b.enabled))
    {
      string seen = part is Text ? "\"" + ((Text)part).text.Replace("\n", "\\n") + "\""
        : part is Toggle ? (((Toggle)part).isOn ? "on" : "off")
        : part is Slider ? Describe(((Slider)part).value)
        : part is Image ? "fill " + Describe(((Image)part).fillAmount) : null;
      if (seen != null) output.WriteLine("  " + path + ": " + part.GetType().Name + " " + seen);
    }
    // Same-named children are told apart as the paths take them: `ItemSlot(Clone)#2`.
    List<Transform> children = at.Cast<Transform>().Where(t => t.gameObject.activeSelf).ToList();
    foreach (Transform child in children)
    {
      List<Transform> same = children.FindAll(t => t.name == child.name);
      ShowSeen(child, path + "/" + child.name + (same.Count > 1 ? "#" + (same.IndexOf(child) + 1) : ""), output);
    }
  }

  static void Show(string path, object value, TextWriter output)
  {
    ViewModel viewModel = value as ViewModel;
    if (viewModel == null)
    {
      output.WriteLine(path + " = " + Describe(value));
      List<object> list = Items(value);
      if (list != null)
        for (int i = 0; i < list.Count; i++) output.WriteLine("  [" + i + "] " + Describe(list[i]));
      return;
    }
    output.WriteLine(path + ": " + viewModel.GetType().Name);
    foreach (ViewModelPropertyInfo property in viewModel.GetViewModelProperties())
      output.WriteLine("  " + property.Name + " = " + Describe(property.Property.ObjectValue));
  }

  /// <summary>The items of a list or collection property; null for anything else.</summary>
  static List<object> Items(object value)
  {
    if (value is string || !(value is IEnumerable)) return null;
    return ((IEnumerable)value).Cast<object>().ToList();
  }

  static string Describe(object value)
  {
    if (value == null) return "null";
    List<object> list = Items(value);
    if (list != null) return "[" + list.Count + " items]";
    if (value is IFormattable) return ((IFormattable)value).ToString(null, CultureInfo.InvariantCulture);
    return value.ToString();
  }
}
