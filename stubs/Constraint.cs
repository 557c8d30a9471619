// Stand-in for the game engine's classes and distance constraints: they name what they keep apart, and check nothing.
using System;

public class Class
{
    public static Class All = new Class("all");
    private string m_Name;

    public Class(string name)
    {
      this.m_Name = name;
    }

    public override string ToString() => this.m_Name;
}

public abstract class Constraint
{
    private string m_Name;
    private string m_Target;
    private float m_Distance;
    private float m_BufferDistance;

    protected Constraint(string name, string target, float distance)
    {
      this.m_Name = name;
      this.m_Target = target;
      this.m_Distance = distance;
    }

    public void SetBufferDistance(float distance) => this.m_BufferDistance = distance;

    public override string ToString() => FormattableString.Invariant($"{this.m_Name} ({this.m_Target} {this.m_Distance} m{(this.m_BufferDistance > 0f ? $", buffer {this.m_BufferDistance} m" : "")})");
}

public class ClassDistanceConstraint : Constraint
{
    public ClassDistanceConstraint(string name, Class avoidClass, float distance) : base(name, "class " + avoidClass, distance)
    {
    }
}

public class TypeDistanceConstraint : Constraint
{
    public TypeDistanceConstraint(string name, string avoidType, float distance) : base(name, "type " + avoidType, distance)
    {
    }
}
