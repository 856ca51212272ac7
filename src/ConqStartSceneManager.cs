/*
 * A start-scene manager that defers every step to its base class. Load does no work and finishes
 * at once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ConqStartSceneManager : ConqStartSceneManagerBase
{

	public override void OnLoading()
	{
		base.OnLoading();
	}

	public override IEnumerator Load(UpdateProgressDelegate progress)
	{
		yield break;
	}

	public override void OnLoaded()
	{
		base.OnLoaded();
	}

	public override void Unload()
	{
		base.Unload();
	}

	public override void Setup()
	{
		base.Setup();
	}

}

/// <summary>
/// Holds a list of scene names as an Inspector-editable serializable setting.
/// </summary>
[System.Serializable]
public sealed class ConqStartSceneManagerSettings
{
	public string[] _Scenes;
}
