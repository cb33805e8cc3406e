using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GameTests
{
    public GameTests() => Load(0);

    static void Load(int level)
    {
        SceneManager.sceneCountInBuildSettings = 2;
        SceneManager.LoadScene(level);
        Level.Build();
        Frames(1);
    }

    static void Frames(int count, params KeyCode[] held)
    {
        for (int i = 0; i < count; i++) Engine.Tick(0.1f, held);
    }

    static void Hit(string tag) => Engine.Collide(Level.Rocket, new GameObject { tag = tag });

    static bool Controls => Level.Rocket.GetComponent<Movement>().enabled;

    [Fact]
    public void SpaceThrustsWithSoundAndADTurn()
    {
        Frames(1, KeyCode.Space);
        Assert.Equal(100, Level.Rocket.GetComponent<Rigidbody>().velocity.y, 3);
        Assert.True(Level.Rocket.GetComponent<AudioSource>().isPlaying);
        Frames(1, KeyCode.A);
        Assert.False(Level.Rocket.GetComponent<AudioSource>().isPlaying);
        Assert.Equal(10, Level.Rocket.transform.eulerAngles.z, 3);
        Frames(2, KeyCode.D);
        Assert.Equal(-10, Level.Rocket.transform.eulerAngles.z, 3);
    }

    [Theory]
    [InlineData("Finish", 0, 1)]
    [InlineData("Finish", 1, 0)]
    [InlineData("Rock", 1, 1)]
    public void LandingLoadsNextLevelAndCrashReloads(string tag, int level, int next)
    {
        Load(level);
        Hit(tag);
        Assert.False(Controls);
        Frames(9);
        Assert.True(Engine.levelLoaded);
        Frames(2);
        Assert.False(Engine.levelLoaded);
        Assert.Equal(next, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void FriendlyOrCollidersOffIgnoreHitsAndLLoadsNextLevel()
    {
        Hit("Friendly");
        Assert.True(Controls);
        Frames(1, KeyCode.C);
        Assert.False(Level.Rocket.GetComponent<BoxCollider>().enabled || Level.Rocket.GetComponent<CapsuleCollider>().enabled);
        Hit("Rock");
        Assert.True(Controls);
        Frames(1, KeyCode.L);
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void EscapeNotCQuitsOnLastLevel()
    {
        Load(1);
        Frames(1, KeyCode.C);
        Assert.False(Application.isQuitting);
        Frames(1, KeyCode.Escape);
        Assert.True(Application.isQuitting);
    }

    [Fact]
    public void ObstacleMovesAlongItsVectorWithItsPeriodAndStaysPutWithPeriodZero()
    {
        var transform = Level.Obstacle.transform;
        float y = transform.position.y;
        Frames(10);
        Assert.Equal(10 - y, transform.position.y, 3);
        Frames(10);
        Assert.Equal(y, transform.position.y, 3);
        Level.SetField(Level.Obstacle.GetComponent<Oscillator>(), "period", 0f);
        Frames(5);
        Assert.Equal(y, transform.position.y, 3);
    }
}
