using System;
using System.Linq;
using DarkTonic.CoreGameKit;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>A battle as the player reaches it: a saved slot with a party, the map, then the stage's scene.</summary>
public abstract class BattleTest : GameTest
{
  protected BattleTest()
  {
    UnityEngine.Random.InitState(7);
    PlayerPrefs.SetFloat("DefaultPlaySpeed", 1f);   // played at full speed, as the speed button keeps it
  }

  /// <summary>Loads slot 1 whose saved party is these heroes (their roster indexes), as the party select saves it.</summary>
  protected void LoadParty(params int[] party)
  {
    GameSaveData.Instance.CurSaveIndex = 1;
    for (int i = 0; i < 4; i++) GameSaveData.Instance.selectedFriend[i] = i < party.Length ? party[i] : -1;
    Type("ConqGameCore.LoadSavedData 1");
  }

  /// <summary>From the map (its stage popup's challenge toggle on or off) into the stage's battle scene; its first
  /// frames run.</summary>
  protected void Enter(string stage, bool challenge = false)
  {
    Type("ConqStartUIRoot.ToMain", "frames 2");
    ConqDataDB.Instance.IsChallengeMode = challenge;
    Type("ConqMainUIRoot.ToBattle " + stage, "frames 2");
  }

  /// <summary>The stage with this party, its opening talk tapped through, until its wave is on the field.</summary>
  protected void Fight(string stage, params int[] party)
  {
    LoadParty(party);
    Enter(stage);
    Seconds(1.6f);
    TalkThrough();
    Seconds(2f);
  }

  /// <summary>Taps the dialogue's touch panel until the talk ends.</summary>
  protected static void TalkThrough()
  {
    for (GameObject panel; (panel = GameObject.Find("DialogRoot/Panel_TouchInput")) != null;)
    {
      EventSystem.Click(panel);
      Frames(1);
    }
  }

  /// <summary>Steps tenths of a second until <paramref name="done"/> holds (at most <paramref name="seconds"/>).</summary>
  protected static bool WaitFor(Func<bool> done, float seconds)
  {
    for (float t = 0f; t < seconds && !done(); t += 0.1f) Seconds(0.1f);
    return done();
  }

  protected static ConqFriendViewModel Hero(string id)
  {
    return Core.Friends.First(f => f.ID == id);
  }

  protected static T Find<T>(string path)
  {
    return GameObject.Find(path).GetComponent<T>();
  }

  /// <summary>An enemy (its CharacterSheet id, behaviour and whether it shoots) brought from the pool at x on the
  /// field, its AI on as its stage's spawner does it, or standing by.</summary>
  protected static ConqEnemyView Spawn(string id, Type behaviour, bool shoots, float x, bool active)
  {
    Transform prefab = BattleScene.Character(id, typeof(ConqEnemyView), behaviour, shoots);
    ConqEnemyView enemy = PoolBoss.SpawnInPool(prefab, new Vector3(x, 0f, 0f), prefab.rotation).GetComponent<ConqEnemyView>();
    if (active) enemy.SetMeActiveAI();
    return enemy;
  }

  /// <summary>The object showing a character's view model.</summary>
  protected static ConqCharacterView ViewOf(ConqCharacterViewModel character)
  {
    return UnityEngine.Object.FindObjectsOfType<ConqCharacterView>().First(v => v.ConqCharacter == character);
  }

  /// <summary>A hit as the game's attacks give it: the critical roll is set on the victim, then TakeDamage.</summary>
  protected static void Hit(ConqCharacterViewModel victim, int damage, bool critical = false)
  {
    victim.GotCritical = critical;
    victim.Controller.ExecuteCommand(victim.TakeDamage, damage);
  }
}
