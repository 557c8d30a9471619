// Stand-in for the game engine's classes and distance constraints: they name what they keep apart, and check nothing.
using System;

public class Class
{
    public static Class All = new Class("all");
    private string name;

    public Class(string name)
    {
      this.name = name;
    }

    public override string ToString() => this.name;
}

public abstract class Constraint
{
    private string name;
    private string target;
    private float distance;
    private float bufferDistance;

    protected Constraint(string name, string target, float distance)
    {
      this.name = name;
      this.target = target;
      this.distance = distance;
    }

    public void SetBufferDistance(float distance) => this.bufferDistance = distance;

    public override string ToString() => FormattableString.Invariant($"{this.name} ({this.target} {this.distance} m{(this.bufferDistance > 0f ? $", buffer {this.bufferDistance} m" : "")})");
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
