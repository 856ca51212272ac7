/*
 * Hides the loading screen's progress bar group once the loader reports a progress of 2 or more.
 */
using System;
using UniRx;
using UnityEngine;
using UnityEngine.UI;

public class MyLoadingView : LevelLoaderView
{
    public Slider progressBar;

    public override void Bind()
    {
        base.Bind();
        // Subscribed after base.Bind; the handler reads Model.Progress rather than the value
        // passed to it.
        Model._Progress.Subscribe(_Progress_PropertyChanged);
    }
    public void _Progress_PropertyChanged(float progress)
    {
        if (this.Model.Progress >= 2f)
        {
            // Deactivates the bar's grandparent object, not the bar itself.
            this.progressBar.transform.parent.parent.gameObject.SetActive(false);
        }
    }
}
