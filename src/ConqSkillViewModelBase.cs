/*
 * Skill view model. Bind creates nine named properties: level and maximum level, an opened flag,
 * string ID and Name, a float CoolTime, and three integer open levels. It declares no commands.
 */
using UnityEngine;

[DiagramInfo("ConqProjectRepository")]
public class ConqSkillViewModelBase : ViewModel
{
    public P<int> _LevelProperty;
    public P<int> _MaxLevelProperty;
    public P<bool> _IsOpendProperty;
    public P<string> _IDProperty;
    public P<string> _NameProperty;
    public P<float> _CoolTimeProperty;
    public P<int> _OpenLevel1Property;
    public P<int> _OpenLevel2Property;
    public P<int> _OpenLevel3Property;

    public ConqSkillViewModelBase( ConqSkillControllerBase controller, bool initialize = true ) : base( controller, initialize )
    {
    }

    public ConqSkillViewModelBase()
    {
    }

    public override void Bind() 
    { 
        base.Bind();
        _LevelProperty = new P<int>( this, "Level" );
        _MaxLevelProperty = new P<int>( this, "MaxLevel" );
        // The property name string matches the field spelling, IsOpend.
        _IsOpendProperty = new P<bool>( this, "IsOpend" );
        _IDProperty = new P<string>( this, "ID" );
        _NameProperty = new P<string>( this, "Name" );
        // CoolTime is the only float property here; the others are int, bool or string.
        _CoolTimeProperty = new P<float>( this, "CoolTime" );
        _OpenLevel1Property = new P<int>( this, "OpenLevel1" );
        _OpenLevel2Property = new P<int>( this, "OpenLevel2" );
        _OpenLevel3Property = new P<int>( this, "OpenLevel3" );
    }
}
