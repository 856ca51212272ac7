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
        case "show":
          Show(argument, Resolve(argument), output);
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

  /// <summary>`click <object>`: a tap on a scene object (by name or path), as the player's finger gives it.</summary>
  static void Click(string path, TextWriter output)
  {
    GameObject target = string.IsNullOrEmpty(path) ? null : GameObject.Find(path);
    if (target == null) throw new ArgumentException("no active object '" + path + "' in the scene");
    EventSystem.Click(target);
    output.WriteLine("clicked " + path);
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
