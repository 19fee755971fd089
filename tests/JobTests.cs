using UnityEngine;
using Xunit;

// The engine stand-in keeps its state in static members, so every test lives in this one class.
public class JobTests
{
    static Vector2 Velocity(string name) => GameObject.Find(name).GetComponent<Rigidbody2D>().velocity;

    [Fact]
    public void PlayerMovesWithTheAxes()
    {
        Level.Load(1);
        Level.Frame("axis Horizontal 1");
        Level.Frame("axis Vertical -1");
        Assert.Equal(new Vector2(5, -5), Velocity("Player"));
        Level.Frame("axis Horizontal 0");
        Level.Frame("axis Vertical 0");
        Assert.Equal(new Vector2(0, -5), Velocity("Player"));
    }
}
