// Stand-in for uFrame's attributes: [Inject] (read by GameContainer.Inject) and the editor-only markers
// DiagramInfo, UFGroup, UFToggleGroup and UFRequireInstanceMethod (markers only: nothing reads their arguments).
using System;

/// <summary>Marks a property or field the container fills: by type, or by registration name when one is given.</summary>
[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
public class InjectAttribute : Attribute
{
    public InjectAttribute()
    {
    }

    public InjectAttribute(string name)
    {
        Name = name;
    }

    public string Name { get; private set; }
}

[AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = true)]
public class DiagramInfoAttribute : Attribute
{
    public DiagramInfoAttribute(string diagramName)
    {
    }
}

[AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = true)]
public class UFGroup : Attribute
{
    public UFGroup(string name)
    {
    }
}

[AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = true)]
public class UFToggleGroup : Attribute
{
    public UFToggleGroup(string name)
    {
    }
}

[AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = true)]
public class UFRequireInstanceMethod : Attribute
{
    public UFRequireInstanceMethod(string methodName)
    {
    }
}
