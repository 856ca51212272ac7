/*
 * Forwards changes to the skill's ID, Level and Name to overridable hooks. CreateModel resolves
 * the skill controller and requests a model through it. After the base bindings, Bind attaches
 * each hook to its ConqSkill property, but skips any hook whose _Bind flag is cleared; every flag
 * is true by default.
 */
using UnityEngine;

public class ConqSkillViewViewBase : ConqSkillViewBase
{
	[UFToggleGroup("ID"), UFRequireInstanceMethod("IDChanged"), HideInInspector]
#pragma warning disable 414
	public bool _BindID = true;

	[UFToggleGroup("Level"), UFRequireInstanceMethod("LevelChanged"), HideInInspector]
#pragma warning restore 414

	public bool _BindLevel = true;

	[UFToggleGroup("Name"), UFRequireInstanceMethod("NameChanged"), HideInInspector]
#pragma warning disable 414
	public bool _BindName = true;

#pragma warning restore 414

	public override ViewModel CreateModel ()
	{
		return RequestViewModel(GameManager.Container.Resolve<ConqSkillController>());
	}

	public virtual void IDChanged (string value)
	{
	}

	/// <summary>
	/// Receives the level as an int and stays empty unless overridden.
	/// </summary>
	public virtual void LevelChanged (int value)
	{
	}

	public virtual void NameChanged (string value)
	{
	}

	public override void Bind ()
	{
		base.Bind();

#pragma warning disable 168, 219
		if (_BindID)
		{
			ViewBindings.BindProperty(this, ConqSkill._IDProperty, IDChanged);
		}

		if (_BindLevel)
		{
			ViewBindings.BindProperty(this, ConqSkill._LevelProperty, LevelChanged);
		}

		if (_BindName)
		{
			ViewBindings.BindProperty(this, ConqSkill._NameProperty, NameChanged);
		}
#pragma warning restore 168, 219
	}
}
