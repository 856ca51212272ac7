/*
 * A skill view model that holds level, level cap, an open flag, ID, name, cooldown and three open
 * levels, each in a P<T> backing property. Each plain accessor reads or writes that property's
 * Value. Write and Read handle the nine values by string key after the base class data.
 * FillProperties registers the same nine backing properties, each with all four flags false.
 * ParentConqCharacter is an ordinary field outside all of this, so it is neither serialized nor
 * registered.
 */
using DarkTonic.CoreGameKit;
using System;
using System.Collections.Generic;
using UniLinq;
using UnityEngine;

public class ConqSkillViewModel : ConqSkillViewModelBase
{
	/// <summary>
	/// Back-reference to the owning character. Read never assigns it, so it keeps whatever value it
	/// had before deserialization, or null.
	/// </summary>
	private ConqCharacterViewModel _ParentConqCharacter;

	public ConqSkillViewModel(ConqSkillControllerBase controller, bool initialize = true) : base(controller, initialize)
	{
	}

	public ConqSkillViewModel()
	{
	}

	public virtual P<int> LevelProperty
	{
		get { return _LevelProperty; }
	}

	/// <summary>
	/// The setter assigns through the property object rather than a field. No clamp to MaxLevel or
	/// to zero happens here, so any int is stored as given.
	/// </summary>
	public virtual int Level
	{
		get { return _LevelProperty.Value; }
		set { _LevelProperty.Value = value; }
	}

	public virtual P<int> MaxLevelProperty
	{
		get { return _MaxLevelProperty; }
	}

	public virtual int MaxLevel
	{
		get { return _MaxLevelProperty.Value; }
		set { _MaxLevelProperty.Value = value; }
	}

	public virtual P<bool> IsOpendProperty
	{
		get { return _IsOpendProperty; }
	}

	public virtual bool IsOpend
	{
		get { return _IsOpendProperty.Value; }
		set { _IsOpendProperty.Value = value; }
	}

	public virtual P<string> IDProperty
	{
		get { return _IDProperty; }
	}

	public virtual string ID
	{
		get { return _IDProperty.Value; }
		set { _IDProperty.Value = value; }
	}

	public virtual P<string> NameProperty
	{
		get { return _NameProperty; }
	}

	public virtual string Name
	{
		get { return _NameProperty.Value; }
		set { _NameProperty.Value = value; }
	}

	public virtual P<float> CoolTimeProperty
	{
		get { return _CoolTimeProperty; }
	}

	public virtual float CoolTime
	{
		get { return _CoolTimeProperty.Value; }
		set { _CoolTimeProperty.Value = value; }
	}

	/// <summary>
	/// The three OpenLevel values hold the unlock thresholds; nothing here checks their order or
	/// range against MaxLevel.
	/// </summary>
	public virtual P<int> OpenLevel1Property
	{
		get { return _OpenLevel1Property; }
	}

	public virtual int OpenLevel1
	{
		get { return _OpenLevel1Property.Value; }
		set { _OpenLevel1Property.Value = value; }
	}

	public virtual P<int> OpenLevel2Property
	{
		get { return _OpenLevel2Property; }
	}

	public virtual int OpenLevel2
	{
		get { return _OpenLevel2Property.Value; }
		set { _OpenLevel2Property.Value = value; }
	}

	public virtual P<int> OpenLevel3Property
	{
		get { return _OpenLevel3Property; }
	}

	public virtual int OpenLevel3
	{
		get { return _OpenLevel3Property.Value; }
		set { _OpenLevel3Property.Value = value; }
	}

	public virtual ConqCharacterViewModel ParentConqCharacter
	{
		get { return _ParentConqCharacter; }
		set 
		{
			_ParentConqCharacter = value;
		}
	}

	/// <summary>
	/// This overrides without calling base, so whatever the base would wire is skipped for skills.
	/// FillCommands adds no commands of its own either.
	/// </summary>
	protected override void WireCommands(Controller controller)
	{
	}

	//Serializable Binders
	public override void Write(ISerializerStream stream)
	{
		base.Write(stream);

		// Each key here must match the key used in Read. Both lists also use the same order, which
		// keeps them aligned if the stream depends on order as well as keys.
		stream.SerializeInt("Level", Level);
		stream.SerializeInt("MaxLevel", MaxLevel);
		stream.SerializeBool("IsOpend", IsOpend);
		stream.SerializeString("ID", ID);
		stream.SerializeString("Name", Name);
		stream.SerializeFloat("CoolTime", CoolTime);
		stream.SerializeInt("OpenLevel1", OpenLevel1);
		stream.SerializeInt("OpenLevel2", OpenLevel2);
		stream.SerializeInt("OpenLevel3", OpenLevel3);
	}

	public override void Read(ISerializerStream stream)
	{
		// base.Read runs before the fields below, mirroring Write, so base data is consumed first.
		base.Read(stream);
		
		// Each value goes through its property setter, so the values reach the backing properties
		// one at a time in this order.
		Level = stream.DeserializeInt("Level");
		MaxLevel = stream.DeserializeInt("MaxLevel");
		IsOpend = stream.DeserializeBool("IsOpend");
		ID = stream.DeserializeString("ID");
		Name = stream.DeserializeString("Name");
		CoolTime = stream.DeserializeFloat("CoolTime");
		OpenLevel1 = stream.DeserializeInt("OpenLevel1");
		OpenLevel2 = stream.DeserializeInt("OpenLevel2");
		OpenLevel3 = stream.DeserializeInt("OpenLevel3");
	}

	public override void Unbind()
	{
		base.Unbind();
	}

	protected override void FillProperties(List<ViewModelPropertyInfo> list)
	{
		base.FillProperties(list);
		
		// Every entry passes the same four false flags. A new property needs a line here as well
		// as in Write and Read, or it will be registered but not saved, or saved but not
		// registered.
		list.Add(new ViewModelPropertyInfo(_LevelProperty,false,false,false,false));
		list.Add(new ViewModelPropertyInfo(_MaxLevelProperty,false,false,false,false));
		list.Add(new ViewModelPropertyInfo(_IsOpendProperty,false,false,false,false));
		list.Add(new ViewModelPropertyInfo(_IDProperty,false,false,false,false));
		list.Add(new ViewModelPropertyInfo(_NameProperty,false,false,false,false));
		list.Add(new ViewModelPropertyInfo(_CoolTimeProperty,false,false,false,false));
		list.Add(new ViewModelPropertyInfo(_OpenLevel1Property,false,false,false,false));
		list.Add(new ViewModelPropertyInfo(_OpenLevel2Property,false,false,false,false));
		list.Add(new ViewModelPropertyInfo(_OpenLevel3Property,false,false,false,false));
	}

	protected override void FillCommands(List<ViewModelCommandInfo> list)
	{
		base.FillCommands(list);
	}
}
