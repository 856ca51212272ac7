/*
 * Switches scenes by name for UI buttons, using the legacy Application.LoadLevel call for the main
 * and battle scenes.
 */
using UnityEngine;
using DG.Tweening;

public class LoadLevel : MonoBehaviour
{
    public int toStageNum;
    public int toSubStageNum;

    int stageIndex;

    void OnEnable()
    {
    }

    public void ToMainStage()
    {
        Application.LoadLevel("MainScene");
    }

    public void ToBattleStage()
    {
        Application.LoadLevel("BattleScene");
    }

    public void LoadStage()
    {
        Application.LoadLevel("BattleScene");
    }

    public void GoSelectedStage()
    {
    }

    public void UnlockAndGoToMainStage(int unlockingStage)
    {
        Application.LoadLevel("MainScene");
    }

    public void SetGoStage(int index)
    {
        stageIndex = index;
    }

    public void LoadLevelScene(string sceneName)
    {
        // A null or empty name leaves the current scene loaded instead of passing it to LoadLevel.
        if (!string.IsNullOrEmpty(sceneName))
            Application.LoadLevel(sceneName);
    }

}
