// The start: loads the title scene and reads the player's typed commands from standard input.
using System;

public static class Program
{
  public static void Main()
  {
    GameHost.Start();
    Console.WriteLine("title scene loaded: " + UnityEngine.SceneManagement.SceneManager.GetActiveScene().name
      + " (" + GameManager.ActiveSceneManager + ")");
    GameHost.Run(Console.In, Console.Out);
  }
}
