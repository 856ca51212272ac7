/*
 * Connects a ViewBase to a ConqSkillViewModel resolved through ConqSkillController. On
 * initialization it copies nine hidden fields onto the view model: level and max level, open flag,
 * ID and name, cool time and three open levels. It defines no commands.
 */
using System;
using UnityEngine;

[DiagramInfo("ConqProjectRepository")]
public abstract class ConqSkillViewBase : ViewBase
{
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public int _Level;

	[UFGroup("View Model Properties")]
	[HideInInspector]
	public int _MaxLevel;

	[UFGroup("View Model Properties")]
	[HideInInspector]
	public bool _IsOpend;

	[HideInInspector]
	[UFGroup("View Model Properties")]
	public string _ID;

	[HideInInspector]
	[UFGroup("View Model Properties")]
	public string _Name;

	[UFGroup("View Model Properties")]
	[HideInInspector]
	public float _CoolTime;

	[UFGroup("View Model Properties")]
	[HideInInspector]
	public int _OpenLevel1;

	[UFGroup("View Model Properties")]
	[HideInInspector]
	public int _OpenLevel2;

	[HideInInspector]
	[UFGroup("View Model Properties")]
	public int _OpenLevel3;

	public override Type ViewModelType
	{
		get
		{
			return typeof(ConqSkillViewModel);
		}
	}

	public ConqSkillViewModel ConqSkill
	{
		get
		{
			return (ConqSkillViewModel) ViewModelObject;
		}
		set
		{
			ViewModelObject = value;
		}
	}

	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<ConqSkillController>());
	}

	/// <summary>
	/// Values are copied without validation, so a _Level above _MaxLevel or a negative _CoolTime
	/// reaches the view model unchanged; the cast throws InvalidCastException for a model that is
	/// not a ConqSkillViewModel.
	/// </summary>
	protected override void InitializeViewModel(ViewModel viewModel)
	{
		ConqSkillViewModel conqSkillViewModel = (ConqSkillViewModel) viewModel;
		conqSkillViewModel.Level = _Level;
		conqSkillViewModel.MaxLevel = _MaxLevel;
		conqSkillViewModel.IsOpend = _IsOpend;
		conqSkillViewModel.ID = _ID;
		conqSkillViewModel.Name = _Name;
		conqSkillViewModel.CoolTime = _CoolTime;
		conqSkillViewModel.OpenLevel1 = _OpenLevel1;
		conqSkillViewModel.OpenLevel2 = _OpenLevel2;
		conqSkillViewModel.OpenLevel3 = _OpenLevel3;
	}
}
