/*
 * A weapon view model that adds only a ParentConqCharacter reference to its base. Every override
 * just calls the base implementation, so the parent link is not serialized, listed as a property
 * or cleared by Unbind.
 */
using DarkTonic.CoreGameKit;
using System;
using System.Collections.Generic;
using UniLinq;
using UnityEngine;

public class ConqWeaponViewModel : ConqWeaponViewModelBase
{
	/// <summary>
	/// Read never touches this field, so a deserialized weapon keeps whatever parent was assigned
	/// earlier, or null.
	/// </summary>
	private ConqCharacterViewModel _ParentConqCharacter;

	public ConqWeaponViewModel(ConqWeaponControllerBase controller, bool initialize = true) : base(controller, initialize)
	{
	}

	public ConqWeaponViewModel()
	{
	}

	public virtual ConqCharacterViewModel ParentConqCharacter
	{
		get { return _ParentConqCharacter; }
		set 
		{
			_ParentConqCharacter = value;
		}
	}

	protected override void WireCommands(Controller controller)
	{
		base.WireCommands(controller);
	}

	//Serializable Binders
	public override void Write(ISerializerStream stream)
	{
		base.Write(stream);
	}

	public override void Read(ISerializerStream stream)
	{
		base.Read(stream);
	}

	public override void Unbind()
	{
		base.Unbind();
	}

	protected override void FillProperties(List<ViewModelPropertyInfo> list)
	{
		base.FillProperties(list);
	}

	protected override void FillCommands(List<ViewModelCommandInfo> list)
	{
		base.FillCommands(list);
	}
}
