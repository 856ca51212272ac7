// Stand-in for uFrame's LevelLoaderView: a view of the loading progress of scene transitions (GameManager reports
// 0 when a transition starts and 1 when the new scene is loaded).
using System;
using System.Collections.Generic;

/// <summary>
/// Views add themselves to a static list in Awake and leave it in OnDestroy, so the static
/// ReportProgress can set Progress on every live view's model.
/// </summary>
public class LevelLoaderViewModel : ViewModel
{
    public P<float> _Progress;

    public override void Bind()
    {
        base.Bind();
        _Progress = new P<float>(this, "Progress");
    }

    public float Progress
    {
        get { return _Progress.Value; }
        set { _Progress.Value = value; }
    }
}

public class LevelLoaderView : ViewBase
{
    static readonly List<LevelLoaderView> s_Live = new List<LevelLoaderView>();

    public LevelLoaderViewModel Model
    {
        get { return (LevelLoaderViewModel)ViewModelObject; }
    }

    public override Type ViewModelType
    {
        get { return typeof(LevelLoaderViewModel); }
    }

    public override ViewModel CreateModel()
    {
        return new LevelLoaderViewModel();
    }

    public override void Awake()
    {
        if (!s_Live.Contains(this)) s_Live.Add(this);
        base.Awake();
    }

    public override void OnDestroy()
    {
        s_Live.Remove(this);
        base.OnDestroy();
    }

    internal static void ReportProgress(float progress)
    {
        s_Live.RemoveAll(v => v == null);
        foreach (LevelLoaderView view in s_Live.ToArray())
        {
            LevelLoaderViewModel model = view.Model;
            if (model != null) model.Progress = progress;
        }
    }
}
