/*
 * Drives the level through Level.Load and Level.Frame and checks results by finding objects by
 * name. Every test calls Load(1) first, which clears and rebuilds the scene. Input is static,
 * however, and keeps its values across tests.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine stand-in keeps its state in static members, so every test lives in this one class.
public class JobTests
{
    /// <summary>
    /// Tests expect a button to start half-transparent white and to take the player's red once the
    /// player paints it.
    /// </summary>
    static readonly Color Unpainted = new Color(1, 1, 1, 0.5f), PlayerColour = new Color(1, 0, 0, 1);
    static Vector2 Velocity(string name) => GameObject.Find(name).GetComponent<Rigidbody2D>().velocity;
    static Color Colour(string name) => GameObject.Find(name).GetComponent<SpriteRenderer>().color;
    static int Scene() => SceneManager.GetActiveScene().buildIndex;

    [Fact]
    public void PlayerMovesWithTheAxes()
    {
        Level.Load(1);
        Level.Frame("axis Horizontal 1");
        Level.Frame("axis Vertical -1");
        // (5, -5) is speed 5 times axes 1 and -1; the horizontal value set in the first frame is
        // still in effect in the second.
        Assert.Equal(new Vector2(5, -5), Velocity("Player"));
        Level.Frame("axis Horizontal 0");
        // Zeroing both axes also keeps later tests from inheriting them, because Load does not
        // reset Input.
        Level.Frame("axis Vertical 0");
        Assert.Equal(new Vector2(0, -5), Velocity("Player"));
    }

    [Fact]
    public void ButtonIsPaintedByThePlayerOnlyAndCountsOnce()
    {
        Level.Load(1);
        Assert.Equal(Unpainted, Colour("Button1"));
        Level.Frame("enter Button2 Enemy");
        Level.Frame("enter Button1 Player");
        // A second entry by the player must not count again, so the scene stays at build index 1
        // with only one of two buttons painted.
        Level.Frame("enter Button1 Player");
        Assert.Equal(PlayerColour, Colour("Button1"));
        Assert.Equal(Unpainted, Colour("Button2"));
        Assert.Equal(1, Scene());
    }

    [Fact]
    public void LevelEndsWhenEveryButtonIsPainted()
    {
        Level.Load(1);
        Level.Frame("enter Button1 Player");
        Level.Frame("enter Button2 Player");
        Assert.Equal(2, Scene());
    }

    [Fact]
    public void HoldingRReloadsTheScene()
    {
        Level.Load(1);
        Level.Frame("enter Button1 Player");
        Level.Frame("key r");
        Assert.Equal(Unpainted, Colour("Button1"));
        Assert.Equal(1, Scene());
    }

    [Fact]
    public void FireRestartsTheLevelForThePlayerOnly()
    {
        Level.Load(1);
        Level.Frame("enter Button1 Player");
        // Fire touched by the enemy must leave the painted button untouched.
        Level.Frame("enter Fire Enemy");
        Assert.Equal(PlayerColour, Colour("Button1"));
        Level.Frame("enter Fire Player");
        Assert.Equal(Unpainted, Colour("Button1"));
    }

    [Fact]
    public void EnemyTurnsAtThePathsEdgeOnly()
    {
        Level.Load(1);
        Level.Frame("exit Enemy Player");
        Level.Frame("exit Enemy Fire");
        Assert.Equal(new Vector2(2, 0), Velocity("Enemy"));
        // Only the exit from Edge flips the enemy's velocity, from (2, 0) to (-2, 0); the 2 is the
        // speed set in Build.
        Level.Frame("exit Enemy Edge");
        Assert.Equal(new Vector2(-2, 0), Velocity("Enemy"));
    }

    [Fact]
    public void AttackLowersTheOthersHealthUnclamped()
    {
        var other = new livingThing(1, 0);
        new livingThing(10, 3).attack(other);
        // The expected -2 is 1 minus 3, with no clamping at zero.
        Assert.Equal(-2, other.Health);
    }
}
